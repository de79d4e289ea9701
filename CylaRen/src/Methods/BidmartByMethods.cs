/*
 * Drives a document-exchange web API for Belarusian invoices and waybills. It logs in on
 * construction, lists and fetches documents, and signs outgoing drafts, incoming invoices and
 * incoming waybill responses through a local signing service reached over HTTP. Almost every step
 * reads or overwrites the shared documentsJson buffer, so steps must run in the order the Sign*
 * methods call them. A waybill advances through its server statuses (TRANSFERRED, RECEIVED, DRAFT,
 * FINALLY_SIGNED_DRAFT) with polling and retries. An expired token gets one refresh-and-retry, and
 * failures are logged, shown to the user and returned as false.
 */
namespace CylaRen.Methods
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Cryptography;
    using System.Linq;
    using System.Windows.Forms;
    using LormeVan.BusinesLogic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using CylaRen.Models.ModelsBidmartBy;
    using ModelsBidmartBy = CylaRen.Models.ModelsBidmartBy;
    using RestSharp;
    using Newtonsoft.Json.Converters;
    using CylaRen.Models;
    using CylaRen.Models.by_SchemsDoc;
    using System.IO.Compression;
    using System.Xml;
    using System.IO;
    using System.Text.RegularExpressions;
    using LormeVan.UI;
    /// <summary>
    /// Holds one session. The token, profile fields and per-document working state live in instance
    /// fields. The accepted certificate and password are static, so every instance in the process
    /// shares them.
    /// </summary>
    public class BidmartByMethods
    {

        #region Уведомление о подписании УТ на стороне Белоруси

        /// <summary>OID УНП запроса в ЭСЧФ origin=0.</summary>
        private const string SignUnpAttributeOid = "1.2.112.1.2.1.1.1.1.2";

        /// <summary>
        /// Certificate key ID and password that the signing service has accepted. Because they are
        /// static, one successful signing lets later instances skip the selection dialog. A
        /// wrong-password reply from the service clears them.
        /// </summary>
        private static string CachedCertificate;
        private static string CachedPassword;

        /// <summary>
        /// Appended to each message shown to the user, pointing to the log where the full HTTP
        /// exchange is written.
        /// </summary>
        private const string LogDetailsHint = " Подробности — в лог-файле.";

        /// <summary>
        /// Shown when a waybill stage has finished but the next server status hasn't appeared yet.
        /// Pressing sign again resumes the work, because SignWaybill dispatches on whatever status
        /// the document has at that moment.
        /// </summary>
        private const string IncompleteWorkflowMsg =
            "Документооборот не завершён. Нажмите «Подписать» ещё раз.";

        /// <summary>
        /// Common failure path for API calls. It logs any transport error, logs the HTTP exchange
        /// unless the caller already did, and writes a critical entry. It can also show a user
        /// message chosen by methodName. It always returns false, so callers can write return
        /// FailApi(...).
        /// </summary>
        private bool FailApi(string methodName, IRestResponse response, bool showToUser = false, bool httpAlreadyLogged = false)
        {
            var transportError = response?.ErrorMessage ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(transportError))
                LogInfo("[" + methodName + "] transport error: " + transportError);
            if (!httpAlreadyLogged)
                LogHttp(methodName, null, response);
            AppLogs.MessageLog("[" + methodName + "] ошибка API", ELogStatus.Critical);
            if (showToUser)
                AppLogs.MessageLog(GetApiUserMessage(methodName) + LogDetailsHint, ELogStatus.Critical, true);
            return false;
        }
        #endregion

        #region  ПОЛЯ

        /// <summary>
        /// Organization id, name and account number are filled by GetOrganization, and userEdo is
        /// filled by GetUser. They stay at their defaults if those calls fail.
        /// </summary>
        public int idEdo;
        public string userEdo = string.Empty;
        public string orgEdo = string.Empty;
        public string idOrgEdo = string.Empty;
        /// <summary>
        /// Shared working buffer. Each API step posts or parses it, and most steps replace it with
        /// their response. Its meaning therefore depends on the last step run: draft JSON, XML
        /// payload, signing reply and so on.
        /// </summary>
        public string documentsJson = string.Empty;
        /// <summary>
        /// Filled only by GetDocumentList, so looking up a waybill in the list doesn't disturb
        /// documentsJson.
        /// </summary>
        public string documentsJsonTmp = string.Empty;
        public string documentContent = string.Empty;
        public string documentContentType = string.Empty;
        public byte[] documentContentByte;
        /// <summary>
        /// Session token from GetTocken. It is sent unchanged as the Authorization header and
        /// replaced on every refresh after a 401.
        /// </summary>
        private string uuid = string.Empty;
        /// <summary>
        /// Copy of documentsJson taken before findXml replaces the working data. It lets the
        /// receiver UNP still be read from the draft when the sign request is built.
        /// </summary>
        private string draftJsonBeforeSign = string.Empty;
        /// <summary>
        /// Trimmed text body from the last findXml or XML reply. It becomes xmlInfo.xmlBody and is
        /// the fallback source of the bytes to sign.
        /// </summary>
        private string findXmlBodyForSubmit = string.Empty;
        /// <summary>
        /// Signature from the last successful signing, kept both as base64 and as the raw JSON
        /// string token. Both are cleared at the start of each SignDoc, so a failed attempt can't
        /// send an older signature.
        /// </summary>
        private string cryptoSignatureBase64 = string.Empty;
        private string cryptoSignatureBase64JsonLiteral = string.Empty;
        /// <summary>
        /// Gates dumps of full response bodies to the log.
        /// </summary>
        private bool isTestLogs = false;
        /// <summary>
        /// XML being signed. SignDoc loads it from documentsJson only when it is null or holds no
        /// bytes, which is why the signing flows set it to null first.
        /// </summary>
        private ModelsBidmartBy.XmlInfo xmlInfo;
        /// <summary>
        /// Last request built for the signing service by TryBuildSignInfoForSignd.
        /// </summary>
        private ModelsBidmartBy.SignInfo signInfo;
        /// <summary>
        /// Credentials picked for the current signing. They are copied to the static cache only
        /// after the service returns a signature.
        /// </summary>
        private string password = string.Empty;
        private string certificate = string.Empty;
        /// <summary>
        /// Set when the user typed receiver data into the draft. ProcessDraftWaybillResponse then
        /// saves that edit with isValidate=false before validating.
        /// </summary>
        private bool draftResponseNeedsSave;
        /// <summary>
        /// List row of the document being signed. GetDocumentList filters by its documentNumber, so
        /// it must be set before that call; SignInDoc sets it for waybills.
        /// </summary>
        public ItemDocumentsBidmart doc;
        /// <summary>
        /// Logs in at construction. The two profile calls run only if a token was obtained, and
        /// their results aren't checked, so a failed profile call leaves those fields at their
        /// defaults. Credentials start empty for each instance.
        /// </summary>
        public BidmartByMethods()
        {
            AppLogs.MessageLog("Вход в систему...", ELogStatus.Information);
            if (!GetTocken()) return;
            GetUser();
            GetOrganization();
            password = string.Empty;
            certificate = string.Empty;
        }

        #endregion

        #region  ИНИЦИАЛИЗАЦИЯ: авторизация, пользователь, организация


        /// <summary>
        /// Posts a default AuthorizationRequest and stores the returned uuid. It returns false on a
        /// non-200 status, an empty body or any exception; in those cases uuid keeps its previous
        /// value.
        /// </summary>
        private bool GetTocken()
        {
            try
            {
                AppLogs.MessageLog("Получение uuid...", ELogStatus.Information);
                var client = new RestClient(string.Format(urlEdo.urlGetUUID));
                var request = new RestRequest();
                request.AddHeader("Content-Type", "application/json");
                string json = JsonConvert.SerializeObject(new AuthorizationRequest(), Newtonsoft.Json.Formatting.Indented);

                request.AddParameter("application/json", json, ParameterType.RequestBody);

                // ServicePointManager settings are process-wide. They force TLS 1.2 and the
                // 100-continue setting for every later HTTP call in the process, not just this
                // one.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                IRestResponse response = client.Post(request);
                string content = response.Content;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    return FailApi("GetTocken", response);
                // A 200 with a blank body counts as failure and is not logged.
                if (string.IsNullOrWhiteSpace(content)) return false;
                AuthorizationAnswer tocken = JsonConvert.DeserializeObject<AuthorizationAnswer>(content);
                uuid = tocken.uuid;

                if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[GetTocken]" + "\n" + " " + content, ELogStatus.Information); }
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, string.Format("BidmartByMethods.GetTocken \n {0}", ex.Message), ELogStatus.Critical, false, true);
                return false;
            }
        }

        /// <summary>
        /// Reads the organization profile with the current token into orgEdo, idOrgEdo and idEdo.
        /// Unlike the document calls, it does not retry after a 401.
        /// </summary>
        private bool GetOrganization()
        {
            try
            {
                AppLogs.MessageLog("Получение OrganizationProfile...", ELogStatus.Information);
                var client = new RestClient(string.Format(urlEdo.OrganizationProfile));
                var request = new RestRequest();
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", $"{uuid}");
                IRestResponse response = client.Get(request);
                string content = response.Content;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    return FailApi("GetOrganization", response);
                OrganizationProfile organization = JsonConvert.DeserializeObject<OrganizationProfile>(content);
                orgEdo = organization.name;
                idOrgEdo = organization.accountNumber;
                idEdo = organization.id;
                if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[GetOrganization]" + "\n" + " " + content, ELogStatus.Information); }
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, string.Format("BidmartByMethods.GetOrganization \n {0}", ex.Message), ELogStatus.Critical, false, true);
                return false;
            }

        }

        /// <summary>
        /// Reads the user profile with the current token and keeps only the first name. It does not
        /// retry after a 401.
        /// </summary>
        private bool GetUser()
        {
            try
            {
                AppLogs.MessageLog("Получение UserProfile...", ELogStatus.Information);
                var client = new RestClient(string.Format(urlEdo.UserProfile));
                var request = new RestRequest();
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", $"{uuid}");
                IRestResponse response = client.Get(request);
                string content = response.Content;
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    return FailApi("GetUser", response);
                UserProfile user = JsonConvert.DeserializeObject<UserProfile>(content);
                userEdo = user.firstName;

                if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[GetUser]" + "\n" + " " + content, ELogStatus.Information); }
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, string.Format("BidmartByMethods.GetUser \n {0}", ex.Message), ELogStatus.Critical, false, true);
                return false;
            }
        }

        #endregion

        #region  ДОКУМЕНТЫ: список


        //Получение Документов
        public void GetDocuments(string typeDoc = "", int count = 0)
        {
            // Loads a month of documents of typeDoc into documentsJson. count tracks retries: on a
            // 401 the token is refreshed and the call repeats once with count 1, whether or not
            // the refresh worked. A second 401 returns quietly and leaves documentsJson unchanged.
            try
            {
                AppLogs.MessageLog("Получение Документов...", ELogStatus.Information);
                var client = new RestClient(string.Format(urlEdo.GetDocs(typeDoc)));
                var request = new RestRequest();
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", $"{uuid}");
                request.AddHeader("Accept", "*/*");
                // The date bounds are sent as query parameters, one month apart, as TotalSeconds
                // of DateTime.Now ticks. The JSON body is a default DateDocuments.
                request.AddParameter("enddate", TimeSpan.FromTicks(DateTime.Now.Ticks).TotalSeconds);
                request.AddParameter("startdate", TimeSpan.FromTicks(DateTime.Now.AddMonths(-1).Ticks).TotalSeconds);

                string json = JsonConvert.SerializeObject(new DateDocuments(), Newtonsoft.Json.Formatting.Indented);
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                IRestResponse response = client.Post(request);
                string content = response.Content;
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    GetTocken();
                    if (count == 0)
                    {
                        count++;
                        GetDocuments(typeDoc, count);
                        return;
                    }
                    else
                        return;
                }
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    FailApi("GetDocuments", response);
                    return;
                }

                documentsJson = content;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "BidmartByMethods.GetDocuments \n " + ex.Message, ELogStatus.Critical, false, true);
            }
        }

        //Получение Документов
        public void GetDocumentList(string typeDoc = "", int count = 0)
        {
            // Same one-month query as GetDocuments, filtered by doc.documentNumber and written to
            // documentsJsonTmp. The single retry after a 401 happens only when the token refresh
            // succeeds; otherwise the 401 falls through to FailApi.
            try
            {
                AppLogs.MessageLog("Получение Документов...", ELogStatus.Information);
                var client = new RestClient(string.Format(urlEdo.GetDocs_list(typeDoc)));
                var request = new RestRequest();
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", $"{uuid}");
                request.AddHeader("Accept", "*/*");
                request.AddParameter("enddate", TimeSpan.FromTicks(DateTime.Now.Ticks).TotalSeconds);
                request.AddParameter("startdate", TimeSpan.FromTicks(DateTime.Now.AddMonths(-1).Ticks).TotalSeconds);

                // doc must already be set, since its documentNumber fills the filter in the body.
                string json = JsonConvert.SerializeObject(new DateDocuments { documentNumber = doc.documentNumber }, Newtonsoft.Json.Formatting.Indented);
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                IRestResponse response = client.Post(request);
                string content = response.Content;
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && count == 0 && GetTocken())
                {
                    GetDocumentList(typeDoc, 1);
                    return;
                }
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    FailApi("GetDocumentList", response);
                    return;
                }
                documentsJsonTmp = content;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "BidmartByMethods.GetDocumentList \n " + ex.Message, ELogStatus.Critical, false, true);
            }
        }

        //Получение 1 Документа
        public void GetOneDocument(string typeDoc, int idDoc, int count = 0)
        {
            // Fetches one document by id into documentsJson. It retries once after a 401, only if
            // the refresh succeeds. Other errors are logged but not shown to the user.
            try
            {
                AppLogs.MessageLog("Получение Документов...", ELogStatus.Information);
                var client = new RestClient(string.Format(urlEdo.GetOneDoc(typeDoc, idDoc)));
                var request = new RestRequest();
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", $"{uuid}");
                request.AddHeader("Accept", "*/*");
                IRestResponse response = client.Get(request);
                string content = response.Content;
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && count == 0 && GetTocken())
                {
                    GetOneDocument(typeDoc, idDoc, 1);
                    return;
                }
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    FailApi("GetOneDocument", response);
                    return;
                }
                documentsJson = content;
                if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[GetOneDocument]" + "\n" + " " + content, ELogStatus.Information); }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "BidmartByMethods.GetOneDocument \n " + ex.Message, ELogStatus.Critical, false, true);
            }
        }
        #endregion

        #region  ДОКУМЕНТЫ: черновики и XML

        //Получение одного документа в выбранном формате
        public bool GetJsonDocDraft(string typeDoc, int idDoc, bool isDraft, int count = 0)
        {
            // Loads into documentsJson either the JSON of a document's draft (isDraft) or the JSON
            // of the response to it. A failure is shown to the user and returns false.
            try
            {
                string url = string.Empty;
                if (isDraft)
                {
                    url = urlEdo.urlGetJsonDocDraft(typeDoc, idDoc);
                }
                else
                {
                    url = urlEdo.urlGetJsonDocResponse(typeDoc, idDoc);
                }
                var client = new RestClient(url);
                var request = new RestRequest();
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", $"{uuid}");
                request.AddHeader("Accept", "*/*");
                IRestResponse response = client.Get(request);
                string content = response.Content;
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && count == 0 && GetTocken())
                {
                    return GetJsonDocDraft(typeDoc, idDoc, isDraft, 1);
                }
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    return FailApi("GetJsonDocDraft", response, showToUser: true);
                }
                documentsJson = content;
                if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[GetJsonDocDraft]" + "\n" + " " + content, ELogStatus.Information); }
                return true;
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "BidmartByMethods.GetJsonDocDraft\n" + ex.Message, "Не удалось загрузить черновик документа.");
                return false;
            }
        }

        //Получение одного документа в выбранном формате
        public bool GetJsonDocDraftINWaybill(string typeDoc, int idDoc, int count = 0)
        {
            // Loads the waybill response draft into documentsJson and makes sure it names a
            // receiver contact, asking the user when it doesn't. An already signed draft is kept
            // as is and returns true. Cancelling the dialog, unreadable JSON or an empty reply
            // returns false.
            try
            {
                string url = string.Empty;
                url = urlEdo.urlDraftWaybillSaveSigned(typeDoc, idDoc);
                var client = new RestClient(url);
                var request = new RestRequest();
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", $"{uuid}");
                request.AddHeader("Accept", "*/*");
                IRestResponse response = client.Get(request);
                string content = response.Content;
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && count == 0 && GetTocken())
                {
                    return GetJsonDocDraftINWaybill(typeDoc, idDoc, 1);
                }
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    return FailApi("GetJsonDocDraftINWaybill", response, showToUser: true);
                documentsJson = content;
                if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[GetJsonDocDraftINWaybill]" + "\n" + " " + content, ELogStatus.Information); }
                Belarus_Doc_EWAYBILL docEWAYBILL;
                try
                {
                    docEWAYBILL = JsonConvert.DeserializeObject<Belarus_Doc_EWAYBILL>(content);
                }
                catch (JsonException jex)
                {
                    LogAndShow(jex, "GetJsonDocDraftINWaybill: " + jex.Message + "\nResponse: " + content,
                        "Не удалось обработать черновик ответа на накладную.");
                    return false;
                }
                if (docEWAYBILL == null)
                {
                    LogAndShow("GetJsonDocDraftINWaybill: пустой ответ.\nResponse: " + content,
                        "Не удалось загрузить черновик ответа на накладную.");
                    return false;
                }
                // A signed draft is not edited, so the receiver dialog is skipped and the caller
                // moves straight to sending.
                if (IsDraftSigned(docEWAYBILL))
                {
                    LogInfo($"Черновик {idDoc} уже подписан (статус: {docEWAYBILL.processingStatus?.id}), окно ввода пропущено.");
                    documentsJson = content;
                    return true;
                }
                // Only the parsed object gets an empty ShipTo, so the contact check below can read
                // it. The JSON kept later is built from content, not from this object.
                if (docEWAYBILL.shipTo == null)
                    docEWAYBILL.shipTo = new ShipTo();
                // Reset before the contact check, so a flag left from an earlier document can't
                // trigger an extra save.
                draftResponseNeedsSave = false;
                if (string.IsNullOrWhiteSpace(docEWAYBILL.shipTo.contact))
                {
                    fSaveDocData f = new fSaveDocData();
                    if (f.ShowDialog() != DialogResult.OK)
                    {
                        LogInfo("Пользователь отменил ввод получателя. Подписание прервано.");
                        return false;
                    }
                    // The contact and seal number from the dialog are written into the JSON
                    // itself. The flag tells ProcessDraftWaybillResponse to save this edit on the
                    // server.
                    documentsJson = ApplyReceiverContactToDraftJson(content, f.shipToContact, f.receiverSealNumber);
                    draftResponseNeedsSave = true;
                }
                else
                {
                    LogInfo("В документе указан получатель: " + docEWAYBILL.shipTo.contact + ". Окно ввода не будет открыто.");
                    documentsJson = content;
                }
                if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[ВОТ ЭТОТ ДОКУМЕНТ Я БУДУ ПРОБОВАТЬ ОТПРАВИТЬ]" + "\n" + " " + documentsJson, ELogStatus.Information); }
                return true;
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "BidmartByMethods.GetJsonDocDraftINWaybill\n" + ex.Message,
                    "Не удалось загрузить черновик ответа на накладную.");
                return false;
            }
        }

        /// <summary>
        /// Posts the draft JSON in documentsJson and replaces it with the server's XML reply, which
        /// SignDoc then parses; 200 and 201 are both accepted. It must run right after
        /// GetJsonDocDraft with isDraft true. idDoc is only passed on to the retry.
        /// </summary>
        private bool GetXMLByteOutDoc(string typeDoc, int idDoc, int count = 0)
        {
            var client = new RestClient(urlEdo.urlGetXMLDraft(typeDoc));
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", $"{uuid}");
            request.AddHeader("Accept", "*/*");
            string json = documentsJson;
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            IRestResponse response = client.Post(request);
            string content = response.Content;
            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && count == 0 && GetTocken())
            {
                return GetXMLByteOutDoc(typeDoc, idDoc, 1);
            }
            if (response.StatusCode != System.Net.HttpStatusCode.OK
                && response.StatusCode != System.Net.HttpStatusCode.Created)
            {
                return FailApi("GetXMLByteOutDoc", response, showToUser: true);
            }
            documentsJson = content;
            if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[GetXMLByteOutDoc]" + "\n" + " " + content, ELogStatus.Information); }
            return true;
        }
        /// <summary>ЗАГРУЗИТЬ РАСШИФРОВКУ</summary>
        private bool DraftWaybillPrepareSigningXml(string typeDoc, int idDoc)
        {
            // Fetches the findXml form of the waybill draft and loads it into xmlInfo for signing.
            // It tries three URL variants in order until one yields XML with bytes. The signature
            // fields are cleared first, and the draft JSON is saved to draftJsonBeforeSign because
            // documentsJson is replaced later in signing.
            cryptoSignatureBase64 = string.Empty;
            cryptoSignatureBase64JsonLiteral = string.Empty;
            draftJsonBeforeSign = documentsJson ?? string.Empty;

            // Variants are tried in order: base64 on the first path, then plain text on the same
            // path, then plain text on the other path. legacyPath is passed as TryFetchFindXml's
            // useV1. A variant that fails to fetch, parse or finalize is skipped.
            var attempts = new[]
            {
                (base64: true, legacyPath: true, source: "findXml/base64"),
                (base64: false, legacyPath: true, source: "findXml"),
                (base64: false, legacyPath: false, source: "findXml/legacy")
            };
            foreach (var attempt in attempts)
            {
                string responseContent;
                if (!TryFetchFindXml(typeDoc, idDoc, attempt.base64, attempt.legacyPath, out responseContent)
                    || !TryLoadXmlInfoForSigning(responseContent, out xmlInfo, out findXmlBodyForSubmit))
                    continue;
                if (FinalizeWaybillSigningXmlFromFindXml(idDoc, attempt.source))
                    return true;
            }

            LogAndShow("[DraftWaybillPrepareSigningXml] не удалось получить XML из findXml.",
                "Не удалось подготовить документ к подписанию.", ELogStatus.Critical);
            return false;
        }

        /// <summary>
        /// Makes xmlInfo ready for SignDoc: it sets the id, adopts the findXml body and settles the
        /// bytes. A decoded xmlBase64 is preferred over xmlByteDate. Invalid base64 is ignored and
        /// the byte list is used instead. If neither yields bytes it returns false, and the caller
        /// tries the next variant.
        /// </summary>
        private bool FinalizeWaybillSigningXmlFromFindXml(int idDoc, string source)
        {
            // Every caller runs this only after TryLoadXmlInfoForSigning succeeded, so xmlInfo is
            // set here.
            xmlInfo.id = idDoc;
            if (!string.IsNullOrWhiteSpace(findXmlBodyForSubmit))
                xmlInfo.xmlBody = findXmlBodyForSubmit.Trim();

            byte[] xmlBytes = null;
            if (!string.IsNullOrWhiteSpace(xmlInfo?.xmlBase64))
            {
                try
                {
                    xmlBytes = Convert.FromBase64String(xmlInfo.xmlBase64.Trim());
                }
                catch (FormatException) { }
            }
            if (xmlBytes == null || xmlBytes.Length == 0)
            {
                if (xmlInfo?.xmlByteDate != null && xmlInfo.xmlByteDate.Count > 0)
                    xmlBytes = xmlInfo.xmlByteDate.ToArray();
            }
            if (xmlBytes == null || xmlBytes.Length == 0)
            {
                LogInfo($"[{source}] findXml без xmlBase64/xmlByteDate.");
                return false;
            }

            xmlInfo.xmlByteDate = xmlBytes.ToList();
            // The logged length and SHA-256 let the bytes chosen here be compared with those
            // reported later when the sign request is built.
            LogInfo($"[{source}] подписываем xmlBase64: {xmlBytes.Length} байт, sha256={Sha256Hex(xmlBytes)}.");
            return true;
        }

        /// <summary>
        /// Cuts from the first &lt;DeliveryNote to the end of the first &lt;/DeliveryNote&gt; and
        /// returns that fragment as UTF-8. It returns null if either tag is missing or they are out
        /// of order. Example: for &lt;R&gt;&lt;DeliveryNote&gt;a&lt;/DeliveryNote&gt;&lt;/R&gt;,
        /// start is 3 and end becomes 18 + 15 = 33, giving the 30-character element.
        /// </summary>
        private static byte[] ExtractDeliveryNoteBytes(string fullBlrwbrXml)
        {
            if (string.IsNullOrWhiteSpace(fullBlrwbrXml))
                return null;

            var xml = fullBlrwbrXml;
            int start = xml.IndexOf("<DeliveryNote", StringComparison.OrdinalIgnoreCase);
            int end = xml.IndexOf("</DeliveryNote>", StringComparison.OrdinalIgnoreCase);
            if (start < 0 || end < start)
                return null;

            end += "</DeliveryNote>".Length;
            return System.Text.Encoding.UTF8.GetBytes(xml.Substring(start, end - start));
        }

        /// <summary>
        /// Chooses the bytes to sign when there is no xmlBase64. A non-empty byte list from findXml
        /// wins. Otherwise the submit body is turned into bytes, and when it is a full BLRWBR
        /// message only its DeliveryNote element is used. It returns null if nothing yields bytes.
        /// </summary>
        private static byte[] ResolveSigningBytes(
            string submitXmlBody,
            IList<byte> xmlByteDateFromFindXml)
        {
            if (xmlByteDateFromFindXml != null)
            {
                var fromFindXmlList = xmlByteDateFromFindXml.ToArray();
                if (fromFindXmlList.Length > 0)
                    return fromFindXmlList;
            }

            var fromSubmit = SubmitBodyToBytes(submitXmlBody);
            if (fromSubmit != null && fromSubmit.Length > 0)
            {
                var xmlText = System.Text.Encoding.UTF8.GetString(fromSubmit);
                if (IsFullBlrwbrXml(xmlText))
                {
                    var deliveryNote = ExtractDeliveryNoteBytes(xmlText);
                    if (deliveryNote != null && deliveryNote.Length > 0)
                        return deliveryNote;
                }
                return fromSubmit;
            }

            return null;
        }

        /// <summary>
        /// Text starting with &lt; is taken as XML and encoded as UTF-8. Any other text is tried as
        /// base64 and kept only if it decodes to a full BLRWBR message. Bad base64, or decoded
        /// content of another kind, gives null.
        /// </summary>
        private static byte[] SubmitBodyToBytes(string submitXmlBody)
        {
            if (string.IsNullOrWhiteSpace(submitXmlBody))
                return null;

            string trimmed = submitXmlBody.Trim();
            if (trimmed.StartsWith("<", StringComparison.Ordinal))
                return System.Text.Encoding.UTF8.GetBytes(trimmed);

            try
            {
                var decoded = Convert.FromBase64String(trimmed);
                var decodedText = System.Text.Encoding.UTF8.GetString(decoded);
                if (IsFullBlrwbrXml(decodedText))
                    return decoded;
            }
            catch (FormatException) { }
            return null;
        }

        /// <summary>
        /// Builds the request for the signing service in one of two forms. With findXml's
        /// xmlBase64, the base64 text is sent as is in DataB64, only the signer's certificate is
        /// attached, and the receiver UNP is added as an attribute when found. Otherwise raw bytes
        /// go in Data, all certificates are attached and no attributes are added. Both forms return
        /// false when no usable bytes exist.
        /// </summary>
        private bool TryBuildSignInfoForSignd(string certificate, string password, string submitBodyForSign, out SignInfo signInfoOut, out string logDetail)
        {
            signInfoOut = null;
            logDetail = null;
            var auth = new Auth
            {
                KeyID = certificate,
                Password = password,
                CryptoType = 1
            };

            if (!string.IsNullOrWhiteSpace(xmlInfo?.xmlBase64))
            {
                string b64 = xmlInfo.xmlBase64.Trim();
                byte[] decoded;
                try
                {
                    decoded = Convert.FromBase64String(b64);
                }
                catch (FormatException)
                {
                    return false;
                }
                // The decoded bytes replace xmlByteDate, so later steps see exactly what was
                // signed.
                xmlInfo.xmlByteDate = decoded.ToList();

                // The snapshot taken before findXml is read first. documentsJson is only a
                // fallback, because it may hold other data by now.
                string receiverUnp = TryGetReceiverUnpFromDraft(draftJsonBeforeSign)
                    ?? TryGetReceiverUnpFromDraft(documentsJson);
                List<SignCryptoAttribute> attrs = null;
                if (!string.IsNullOrWhiteSpace(receiverUnp))
                {
                    attrs = new List<SignCryptoAttribute>
                    {
                        new SignCryptoAttribute
                        {
                            OID = SignUnpAttributeOid,
                            Text = receiverUnp.Trim()
                        }
                    };
                }

                signInfoOut = new SignInfo
                {
                    Auth = auth,
                    DataB64 = b64,
                    OptAddAllCert = false,
                    OptAddCert = true,
                    Attributes = attrs
                };
                logDetail = $"DataB64=findXml.xmlBase64 ({b64.Length} симв.), " +
                            $"decode={decoded.Length} байт, sha256={Sha256Hex(decoded)}";
                return true;
            }

            byte[] xmlBytes = ResolveSigningBytes(submitBodyForSign, xmlInfo?.xmlByteDate);
            if (xmlBytes == null || xmlBytes.Length == 0)
                return false;

            if (xmlInfo != null)
                xmlInfo.xmlByteDate = xmlBytes.ToList();

            signInfoOut = new SignInfo
            {
                Auth = auth,
                Data = xmlBytes.ToList(),
                OptAddAllCert = true,
                OptAddCert = true
            };
            logDetail = $"Data={xmlBytes.Length} байт, sha256={Sha256Hex(xmlBytes)}";
            return true;
        }

        /// <summary>
        /// Returns the trimmed receiverUnp from draft JSON. Blank input, unparseable JSON or a
        /// blank value gives null.
        /// </summary>
        private static string TryGetReceiverUnpFromDraft(string draftJson)
        {
            if (string.IsNullOrWhiteSpace(draftJson))
                return null;
            try
            {
                var draft = JsonConvert.DeserializeObject<Belarus_Doc_EWAYBILL>(draftJson);
                var unp = draft?.receiverUnp;
                return string.IsNullOrWhiteSpace(unp) ? null : unp.Trim();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// GETs the findXml variant chosen by base64 and useV1 and returns its body. Success needs
        /// a 200 or 201 status and a non-blank body. A 401 refreshes the token and retries once.
        /// Only the final attempt's exchange is logged.
        /// </summary>
        private bool TryFetchFindXml(string typeDoc, int idDoc, bool base64, bool useV1, out string responseContent, int count = 0)
        {
            responseContent = null;
            var url = urlEdo.urlDraftWaybillFindXML(typeDoc, idDoc, base64, useV1);
            string logAddress = "GET " + url;
            var client = new RestClient(url);
            var request = new RestRequest(Method.GET);
            request.AddHeader("Authorization", uuid);
            request.AddHeader("Accept", "*/*");
            IRestResponse response = client.Execute(request);
            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && count == 0 && GetTocken())
            {
                return TryFetchFindXml(typeDoc, idDoc, base64, useV1, out responseContent, 1);
            }
            LogHttp(logAddress, null, response);
            if (response.StatusCode != System.Net.HttpStatusCode.OK
                && response.StatusCode != System.Net.HttpStatusCode.Created)
                return false;
            responseContent = response.Content;
            return !string.IsNullOrWhiteSpace(responseContent);
        }

        /// <summary>
        /// A case-insensitive substring test that both &lt;BLRWBR and &lt;MessageHeader appear; the
        /// XML is not parsed. Blank input gives false.
        /// </summary>
        private static bool IsFullBlrwbrXml(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
                return false;
            return xml.IndexOf("<BLRWBR", StringComparison.OrdinalIgnoreCase) >= 0 &&
                   xml.IndexOf("<MessageHeader", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Turns a server reply into an XmlInfo with bytes to sign and the body to submit. It
        /// accepts three shapes: a JSON string holding base64, a JSON object, or raw text. The out
        /// parameter shadows the field of the same name, and every caller passes the field. It
        /// returns false when no non-empty byte list can be produced.
        /// </summary>
        private bool TryLoadXmlInfoForSigning(string responseContent, out XmlInfo xmlInfo, out string xmlBodyForSubmit)
        {
            xmlInfo = null;
            xmlBodyForSubmit = null;
            if (string.IsNullOrWhiteSpace(responseContent)) return false;
            string trimmed = responseContent.Trim();
            // Ответ — JSON-строка с base64: "\"BLRWBR==\""
            if (trimmed.StartsWith("\"", StringComparison.Ordinal))
            {
                try
                {
                    // The JSON string is unwrapped and its content decoded as base64. A parse or
                    // decode error is logged, and because the text doesn't start with {, control
                    // then reaches the raw-text branch below.
                    var nested = JsonConvert.DeserializeObject<string>(trimmed);
                    if (!string.IsNullOrWhiteSpace(nested))
                    {
                        xmlBodyForSubmit = nested.Trim();
                        xmlInfo = new XmlInfo
                        {
                            xmlBody = xmlBodyForSubmit,
                            xmlByteDate = Convert.FromBase64String(xmlBodyForSubmit).ToList()
                        };
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    LogInfo("TryLoadXmlInfoForSigning: строка base64 — " + ex.Message);
                }
            }
            if (trimmed.StartsWith("{", StringComparison.Ordinal))
            {
                // Typed deserialization supplies the defaults. The JObject pass below re-reads
                // fields whose names or formats vary; any error in it is swallowed, and what was
                // already read is kept.
                xmlInfo = JsonConvert.DeserializeObject<XmlInfo>(responseContent);
                if (xmlInfo == null) return false;
                try
                {
                    var jo = JObject.Parse(responseContent);
                    xmlBodyForSubmit = jo["xmlBody"]?.ToString();
                    // The id is taken from the raw token only when the typed read left it at 0.
                    if (xmlInfo.id == 0 && jo["id"] != null)
                        xmlInfo.id = jo["id"].Value<int>();
                    string b64 = jo["xmlBase64"]?.ToString()?.Trim();
                    // A missing, blank or literal "null" xmlBase64 clears the property.
                    // FinalizeWaybillSigningXmlFromFindXml and TryBuildSignInfoForSignd then fall
                    // back to the byte list.
                    if (!string.IsNullOrWhiteSpace(b64) && !string.Equals(b64, "null", StringComparison.OrdinalIgnoreCase))
                    {
                        xmlInfo.xmlBase64 = b64;
                        xmlInfo.xmlByteDate = Convert.FromBase64String(b64).ToList();
                    }
                    else
                    {
                        xmlInfo.xmlBase64 = null;
                        if ((xmlInfo.xmlByteDate == null || xmlInfo.xmlByteDate.Count == 0))
                        {
                            // The byte array may come under any of three names. The first one
                            // present is used, and only if it is a JSON array.
                            var bytesToken = jo["xmlByteDate"] ?? jo["xmlByteData"] ?? jo["data"];
                            if (bytesToken != null && bytesToken.Type == JTokenType.Array)
                                xmlInfo.xmlByteDate = bytesToken.ToObject<List<byte>>();
                        }
                    }
                }
                catch { }
            }
            else
            {
                // Any other reply is taken as the body itself, either XML or base64.
                xmlBodyForSubmit = trimmed;
                xmlInfo = new XmlInfo { xmlBody = trimmed };
            }
            if (xmlInfo == null)
                return false;
            // When no bytes came with the reply, they are derived from the body. XML gives its
            // DeliveryNote fragment, or the whole text as UTF-8 when there is none; any other text
            // must be valid base64. Example: a body starting with <BLRWBR that contains a
            // DeliveryNote yields only that element's bytes.
            if (xmlInfo.xmlByteDate == null || xmlInfo.xmlByteDate.Count == 0)
            {
                string fromBody = !string.IsNullOrWhiteSpace(xmlBodyForSubmit)
                    ? xmlBodyForSubmit.Trim()
                    : xmlInfo.xmlBody?.Trim();
                if (string.IsNullOrWhiteSpace(fromBody))
                    return false;
                if (fromBody.StartsWith("<", StringComparison.Ordinal))
                {
                    var deliveryNote = ExtractDeliveryNoteBytes(fromBody);
                    xmlInfo.xmlByteDate = (deliveryNote ?? System.Text.Encoding.UTF8.GetBytes(fromBody)).ToList();
                }
                else
                {
                    try
                    {
                        xmlInfo.xmlByteDate = Convert.FromBase64String(fromBody).ToList();
                    }
                    catch (FormatException)
                    {
                        return false;
                    }
                }
            }
            if (xmlInfo.xmlByteDate == null || xmlInfo.xmlByteDate.Count == 0)
                return false;
            // The submit body ends up trimmed and also becomes xmlInfo.xmlBody, so the body sent
            // with the signature matches the one loaded here.
            if (string.IsNullOrWhiteSpace(xmlBodyForSubmit))
                xmlBodyForSubmit = xmlInfo.xmlBody?.Trim();
            else
                xmlBodyForSubmit = xmlBodyForSubmit.Trim();
            if (!string.IsNullOrWhiteSpace(xmlBodyForSubmit))
                xmlInfo.xmlBody = xmlBodyForSubmit;
            return true;
        }

        /// <summary>
        /// Finds signature bytes in a signing reply. It first parses the raw JSON, then wraps
        /// ResultB64 as {"ResultB64":...} so the same parser decodes it, and finally uses the typed
        /// Result list. It returns null when none of these has bytes.
        /// </summary>
        private static List<byte> GetSignatureBytes(SignResponse respInfo, string signResponseJson)
        {
            if (!string.IsNullOrWhiteSpace(signResponseJson)
                && TryExtractCryptoSignature(signResponseJson, out _, out var fromPayload)
                && fromPayload != null && fromPayload.Count > 0)
                return fromPayload;
            if (!string.IsNullOrWhiteSpace(respInfo?.ResultB64)
                && TryExtractCryptoSignature(
                    "{\"ResultB64\":" + Newtonsoft.Json.JsonConvert.SerializeObject(respInfo.ResultB64) + "}",
                    out _,
                    out var fromB64)
                && fromB64 != null && fromB64.Count > 0)
                return fromB64;
            if (respInfo?.Result != null && respInfo.Result.Count > 0)
                return respInfo.Result;
            return null;
        }

        /// <summary>ЭТАП ФИНАЛ. Подписать уведомление о получении</summary>
        private bool SendResponse(int idDoc, string typeDoc)
        {
            // Sends the signature for the response draft through validateAndSaveSigned.
            // documentsJson must still hold the signing reply from SignDoc. The base64 kept by
            // SignDoc is preferred over one rebuilt from bytes, but both must be present or
            // nothing is sent.
            var respInfo = JsonConvert.DeserializeObject<SignResponse>(documentsJson);
            List<byte> sigBytes = GetSignatureBytes(respInfo, documentsJson);
            string sigBase64 = !string.IsNullOrWhiteSpace(cryptoSignatureBase64)
                ? cryptoSignatureBase64.Trim()
                : (sigBytes != null && sigBytes.Count > 0 ? Convert.ToBase64String(sigBytes.ToArray()) : null);
            if (string.IsNullOrWhiteSpace(sigBase64) || sigBytes == null || sigBytes.Count == 0)
            {
                LogAndShow("[validateAndSaveSigned] пустая подпись от SCCrypto (нет ResultB64/Result).",
                    "Не удалось отправить ответ на документ.", ELogStatus.Critical);
                return false;
            }

            // When the raw ResultB64 token from the reply is available, it is inserted unchanged,
            // so its JSON escapes match the reply exactly. Otherwise the base64 text is escaped
            // here.
            string signatureForJson = !string.IsNullOrWhiteSpace(cryptoSignatureBase64JsonLiteral)
                ? cryptoSignatureBase64JsonLiteral
                : ModelsBidmartBy.ResponseInfo.EscapeJsonString(sigBase64);

            string json = ModelsBidmartBy.ResponseInfo.BuildValidateAndSaveSignedJson(
                idDoc,
                signatureForJson,
                null);

            // A 200 reply replaces documentsJson. Any other status goes to FailApi, with the
            // exchange already logged.
            string logAddress = urlEdo.urlResponseSaveSigned(typeDoc, true);
            var client = new RestClient(logAddress);
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", uuid);
            request.AddHeader("Accept", "*/*");
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            IRestResponse response = client.Post(request);
            LogHttp("POST " + logAddress, json, response);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                documentsJson = response.Content;
                return true;
            }
            FailApi("SendResponse", response, showToUser: true, httpAlreadyLogged: true);
            return false;
        }

        //Получение одного документа в выбранном формате
        private bool GetXMLByteInDoc(string typeDoc, int idDoc, int count = 0)
        {
            // Loads the response JSON of an incoming document, posts it, and keeps the XML reply
            // in documentsJson. A retry after a 401 calls the whole method again, so the JSON is
            // fetched anew as well.
            if (!GetJsonDocDraft(typeDoc, idDoc, false))
                return false;
            var client = new RestClient(urlEdo.urlGetXMLResponse(typeDoc));
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", $"{uuid}");
            request.AddHeader("Accept", "*/*");
            string json = documentsJson;
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            IRestResponse response = client.Post(request);
            string content = response.Content;
            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && count == 0 && GetTocken())
            {
                return GetXMLByteInDoc(typeDoc, idDoc, 1);
            }
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return FailApi("GetXMLByteInDoc", response, showToUser: true);
            }
            if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[GetXMLByteInDoc]" + "\n" + " " + content, ELogStatus.Information); }
            documentsJson = content;
            return true;
        }
        #endregion

        #region  ПОДПИСАНИЕ: входящие и исходящие документы


        //ОТПРАВКА ИСХОДЯЩЕГО ДОКУМЕНТА
        public bool SignOutDoc(string typeDoc, int idDoc)
        {
            // Signs and sends an outgoing document. The order matters, because each step reads the
            // documentsJson left by the one before: draft JSON, then its XML, the signing reply
            // and the saved draft. Any failing step stops the chain with false.
            try
            {
                AppLogs.MessageLog("Получение JSON\n\n\n\n", ELogStatus.Information);
                if (!GetJsonDocDraft(typeDoc, idDoc, true))
                    return false;
                AppLogs.MessageLog("Получение XML\n\n\n\n", ELogStatus.Information);
                if (!GetXMLByteOutDoc(typeDoc, idDoc))
                    return false;
                // The XML of a document signed earlier is dropped, so SignDoc reads this one's.
                xmlInfo = null;
                AppLogs.MessageLog("Попытка подписания\n\n\n\n", ELogStatus.Information);
                if (!SignDoc(idDoc))
                    return false;
                AppLogs.MessageLog("Сохранение черновика\n\n\n\n", ELogStatus.Information);
                if (!SaveSignedDraft(idDoc, typeDoc))
                    return false;
                AppLogs.MessageLog("Отправка черновика \n\n\n\n", ELogStatus.Information);
                return SendDraft(idDoc, typeDoc);
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "BidmartByMethods.SignOutDoc\n" + ex.Message, "Не удалось подписать исходящий документ.");
                return false;
            }
        }

        //ПОДПИСАНИЕ ВХОДЯЩЕГО СЧЕТ-ФАКТУРЫ
        private bool SignInvoice(string typeDoc, int idDoc)
        {
            // Signs an incoming invoice. It fetches the response XML, drops the earlier xmlInfo so
            // SignDoc parses this document, signs, then sends the signature through SendResponse.
            // SignDoc gets no type here, so findXml is not refreshed.
            AppLogs.MessageLog("Получение XML\n\n\n\n", ELogStatus.Information);
            if (!GetXMLByteInDoc(typeDoc, idDoc))
                return false;
            xmlInfo = null;
            AppLogs.MessageLog("Попытка подписания\n\n\n\n", ELogStatus.Information);
            if (!SignDoc(idDoc))
                return false;
            AppLogs.MessageLog("Отправка черновика \n\n\n\n", ELogStatus.Information);
            return SendResponse(idDoc, typeDoc);
        }

        //ПОДПИСАНИЕ ВХОДЯЩЕЙ НАКЛАДНОЙ
        private bool SignWaybill(string typeDoc, int idDoc)
        {
            // Moves an incoming waybill along by its current server status. TRANSFERRED sends a
            // receipt notice (2650) and waits for RECEIVED. RECEIVED creates a response draft and
            // processes it; DRAFT processes the existing draft; FINALLY_SIGNED_DRAFT only sends.
            // The blocks run in sequence, so one call can go from TRANSFERRED through RECEIVED.
            // Other statuses return true after telling the user.
            try
            {
                if (!TryGetWaybillItem(typeDoc, idDoc, out var docTmp))
                    return false;

                // TRANSFERRED — подтверждение получения (извещение 2650).
                if (docTmp.StatusidEdo == "TRANSFERRED")
                {
                    AppLogs.MessageLog("Подтверждение получения\n\n\n\n", ELogStatus.Information);
                    // When the notice already exists, signing and saving are skipped and only the
                    // status wait below runs.
                    if (!Create2650OnEwaybill(typeDoc, idDoc, out bool ackAlreadyExists))
                        return false;
                    if (!ackAlreadyExists)
                    {
                        AppLogs.MessageLog("Попытка подписания\n\n\n\n", ELogStatus.Information);
                        // No type is passed, so SignDoc signs the 2650 XML that
                        // Create2650OnEwaybill loaded instead of refreshing findXml.
                        if (!SignDoc(idDoc))
                            return false;
                        AppLogs.MessageLog("Сохранение подписанного подтверждения\n\n\n\n", ELogStatus.Information);
                        if (!SaveSigned2650OnEwaybillAndSendByActiveMq(typeDoc, idDoc))
                            return false;
                    }
                    else
                        LogInfo("Подтверждение получения уже было отправлено ранее (EX1007). Обновляем статус документа.");
                    // docTmp is replaced by the latest row, so the RECEIVED block below sees the
                    // new status. If that status doesn't arrive within 4 tries (up to 3 × 800 ms
                    // of waiting), the user is told to retry and true is returned, not false.
                    if (!WaitForWaybillStatus(typeDoc, idDoc, "RECEIVED", out docTmp, attempts: 4, delayMs: 800))
                    {
                        NotifyIncompleteWorkflow("После подтверждения получения статус «Получен» пока не появился.");
                        return true;
                    }
                    // A fixed 2-second pause follows before the response draft is created.
                    System.Threading.Thread.Sleep(2000);
                }

                // RECEIVED — создаём черновик ответа и обрабатываем его.
                if (docTmp.StatusidEdo == "RECEIVED")
                {
                    AppLogs.MessageLog("Обработка документа\n\n\n\n", ELogStatus.Information);
                    // From here on, the new draft's id is processed, not the waybill's.
                    if (!SaveBasedOnEwaybill(typeDoc, idDoc, out int draftId))
                        return false;
                    return ProcessDraftWaybillResponse(typeDoc, draftId, docTmp.messageType);
                }

                // DRAFT - черновик уже созаздан, нужно подтвердить.
                if (docTmp.StatusidEdo == "DRAFT")
                    return ProcessDraftWaybillResponse(typeDoc, idDoc, docTmp.messageType);

                // FINALLY_SIGNED_DRAFT — подтвержденый черновик, который нужно отправить.
                if (docTmp.StatusidEdo == "FINALLY_SIGNED_DRAFT")
                {
                    AppLogs.MessageLog("Отправка подписанного черновика\n\n\n\n", ELogStatus.Information);
                    if (!GetJsonDocDraftINWaybill(typeDoc, idDoc))
                        return false;
                    // Reloads the draft into documentsJson and sends it with signature. The
                    // message type comes from the list row, or BLRWBR when that is blank or
                    // BLRWBL.
                    return SendDraft(idDoc, typeDoc, isWithSign: true,
                        msgType: ResolveResponseMsgType(docTmp.messageType, null));
                }

                string statusLabel = string.IsNullOrWhiteSpace(docTmp.StatusEdo)
                    ? "неизвестен"
                    : docTmp.StatusEdo;

                AppLogs.MessageLog(
                    $"SignWaybill: подписание не продолжено, статус [{docTmp.StatusidEdo} / {statusLabel}].",
                    ELogStatus.Information);
                AppLogs.MessageLog(
                    $"Подписание недоступно для текущего статуса документа: «{statusLabel}».",
                    ELogStatus.Information,
                    activeMessage: true);
                // An unsupported status is reported to the user but not treated as a failure.
                return true;
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "BidmartByMethods.SignWaybill\n" + ex.Message,
                    "Не удалось подписать накладную.");
                return false;
            }
        }

        /// <summary>
        /// Finds the list row for the document: the row with idDoc, else the only row, else the
        /// first row not RECEIVED, else the first row. If none is found or its id is 0, the
        /// single-document endpoint is tried. When still no row with a non-zero id exists, the user
        /// is told and false is returned.
        /// </summary>
        private bool TryGetWaybillItem(string typeDoc, int idDoc, out ItemDocumentsBidmart docTmp)
        {
            docTmp = null;
            GetDocumentList(typeDoc);
            // The raw list reply is always logged.
            AppLogs.MessageLog(documentsJsonTmp, ELogStatus.Information);
            var docs = JsonConvert.DeserializeObject<DocumentsBidmart>(documentsJsonTmp);
            if (docs?.content != null && docs.content.Count > 0)
            {
                docTmp = docs.content.FirstOrDefault(x => x.id == idDoc);
                if (docTmp == null && docs.content.Count == 1)
                    docTmp = docs.content[0];
                if (docTmp == null)
                {
                    foreach (var row in docs.content)
                    {
                        if (row.StatusidEdo == "RECEIVED")
                            continue;
                        docTmp = row;
                        break;
                    }
                    if (docTmp == null)
                        docTmp = docs.content[0];
                }
            }
            // GetOneDocument writes documentsJson, replacing whatever working data it held.
            if (docTmp == null || docTmp.id == 0)
            {
                GetOneDocument(typeDoc, idDoc);
                try
                {
                    docTmp = JsonConvert.DeserializeObject<ItemDocumentsBidmart>(documentsJson);
                }
                catch (Exception parseEx)
                {
                    AppLogs.MessageLog(parseEx,
                        "TryGetWaybillItem GetOneDocument parse: " + parseEx.Message, ELogStatus.Critical, false, true);
                }
            }
            if (docTmp == null || docTmp.id == 0)
            {
                LogAndShow(
                    $"SignWaybill: документ не найден (id={idDoc}). Response: {documentsJsonTmp}",
                    "Не удалось найти документ для подписания.",
                    ELogStatus.Critical);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Polls the list until the row's status equals expectedStatus, ignoring case. It sleeps
        /// delayMs between tries but not before the first. Example with 4 attempts and 800 ms: at
        /// most 4 reads and 2.4 s of sleep. A failed lookup ends the wait at once with false, and
        /// docTmp holds the last row read.
        /// </summary>
        private bool WaitForWaybillStatus(string typeDoc, int idDoc, string expectedStatus,
            out ItemDocumentsBidmart docTmp, int attempts = 4, int delayMs = 800)
        {
            docTmp = null;
            for (int i = 0; i < attempts; i++)
            {
                if (i > 0)
                    System.Threading.Thread.Sleep(delayMs);
                if (!TryGetWaybillItem(typeDoc, idDoc, out docTmp))
                    return false;
                if (string.Equals(docTmp.StatusidEdo, expectedStatus, StringComparison.OrdinalIgnoreCase))
                    return true;
                AppLogs.MessageLog(
                    $"Ожидание статуса [{expectedStatus}], сейчас [{docTmp.StatusidEdo} / {docTmp.StatusEdo}] (попытка {i + 1}/{attempts}).",
                    ELogStatus.Information);
            }
            return false;
        }

        /// <summary>
        /// Takes a waybill response draft from loading to sending. It loads the draft and fills in
        /// the receiver, saves edits, validates, signs the findXml data, sends the signature, then
        /// waits for FINALLY_SIGNED_DRAFT and sends. At each check, a draft found already signed
        /// jumps straight to sending.
        /// </summary>
        private bool ProcessDraftWaybillResponse(string typeDoc, int draftId, string messageType = null)
        {
            AppLogs.MessageLog("GetJsonDocDraftINWaybill\n\n\n\n", ELogStatus.Information);
            if (!GetJsonDocDraftINWaybill(typeDoc, draftId))
                return false;

            if (IsDraftSignedInDocumentsJson())
            {
                LogInfo($"Черновик {draftId} уже подписан, переход к отправке.");
                return TrySendFinallySignedDraftResponse(typeDoc, draftId, messageType);
            }

            // Edits from the dialog are saved first, without validation. The server's reply (or a
            // re-read) replaces documentsJson, and the draft is then fetched again so validation
            // works on the server's copy.
            if (draftResponseNeedsSave)
            {
                AppLogs.MessageLog("DraftWaybillSaveResponse (isValidate=false)\n\n\n\n", ELogStatus.Information);
                if (!DraftWaybillPostResponseUpdate(typeDoc, draftId, isValidate: false, out var draftSigned))
                    return false;
                if (draftSigned)
                    return TrySendFinallySignedDraftResponse(typeDoc, draftId, messageType);
                AppLogs.MessageLog("FetchDraftWaybillJson (перед isValidate=true)\n\n\n\n", ELogStatus.Information);
                if (!FetchDraftWaybillJson(typeDoc, draftId))
                    return false;
            }

            // A blank receiverSealNumber is removed before validation.
            documentsJson = StripEmptyReceiverSealNumber(documentsJson);
            AppLogs.MessageLog("DraftWaybillSaveSignedIsValidate (isValidate=true)\n\n\n\n", ELogStatus.Information);
            bool alreadySignedAfterValidate = false;
            const int validateAttempts = 6;
            // Validation is retried only while the server says the receipt notice hasn't reached
            // the shipper yet: up to 6 posts, 2 s apart, so at most 10 s of waiting. Any other
            // failure, or a sixth not-delivered reply, returns false. Success or an already-signed
            // reply ends the loop.
            for (int validateAttempt = 1; validateAttempt <= validateAttempts; validateAttempt++)
            {
                if (DraftWaybillPostResponseUpdate(
                        typeDoc,
                        draftId,
                        isValidate: true,
                        out alreadySignedAfterValidate,
                        out bool ackNotDelivered))
                    break;
                if (ackNotDelivered && validateAttempt < validateAttempts)
                {
                    LogInfo($"isValidate=true: извещение 2650 ещё не у грузоотправителя, ожидание {2000} мс (попытка {validateAttempt}/{validateAttempts}).");
                    System.Threading.Thread.Sleep(2000);
                    continue;
                }
                return false;
            }
            if (alreadySignedAfterValidate)
                return TrySendFinallySignedDraftResponse(typeDoc, draftId, messageType);

            // A cancelled certificate dialog stops the flow here, before findXml is fetched.
            AppLogs.MessageLog("EnsureCredentials (до findXml)\n\n\n\n", ELogStatus.Information);
            if (!GetSertificate(out var dtCertificates))
                return false;
            if (!EnsureSignCredentials(dtCertificates))
                return false;

            AppLogs.MessageLog("DraftWaybillPrepareSigningXml\n\n\n\n", ELogStatus.Information);
            if (!DraftWaybillPrepareSigningXml(typeDoc, draftId))
                return false;

            AppLogs.MessageLog("Попытка подписания\n\n\n\n", ELogStatus.Information);
            // typeDoc is passed so SignDoc fetches findXml again right before signing.
            if (!SignDoc(draftId, typeDoc))
                return false;
            AppLogs.MessageLog("validateAndSaveSigned\n\n\n\n", ELogStatus.Information);
            if (!SendResponse(draftId, typeDoc))
                return false;

            // After the signature is sent, the draft is re-read up to 4 times, 800 ms apart, until
            // its status counts as finally signed. It is then sent with the message type from the
            // draft or the list. A failed read ends polling early; if the status never comes, the
            // user is told to retry and true is returned.
            const int statusPollAttempts = 4;
            const int statusPollDelayMs = 800;
            for (int attempt = 0; attempt < statusPollAttempts; attempt++)
            {
                if (attempt > 0)
                    System.Threading.Thread.Sleep(statusPollDelayMs);
                if (!FetchDraftWaybillJson(typeDoc, draftId))
                    break;
                string statusId = TryGetDraftProcessingStatusId();
                string sendMsgType = ResolveResponseMsgType(messageType, TryGetDraftMsgType());
                if (IsFinallySignedDraftStatus(statusId, TryGetDraftProcessingStatusName()))
                {
                    AppLogs.MessageLog("Отправка черновика (FINALLY_SIGNED_DRAFT)\n\n\n\n", ELogStatus.Information);
                    return SendDraft(draftId, typeDoc, isWithSign: true, msgType: sendMsgType);
                }
                AppLogs.MessageLog(
                    $"Ожидание FINALLY_SIGNED_DRAFT для черновика {draftId}, сейчас [{statusId}] (попытка {attempt + 1}/{statusPollAttempts}).",
                    ELogStatus.Information);
            }
            NotifyIncompleteWorkflow($"Черновик ответа {draftId} отправлен, финальный статус пока не получен.");
            return true;
        }

        /// <summary>
        /// Re-reads the waybill response draft into documentsJson from the same URL
        /// GetJsonDocDraftINWaybill uses, without any dialog. It retries once after a 401; other
        /// failures are only logged.
        /// </summary>
        private bool FetchDraftWaybillJson(string typeDoc, int idDoc, int count = 0)
        {
            try
            {
                var url = urlEdo.urlDraftWaybillSaveSigned(typeDoc, idDoc);
                var client = new RestClient(url);
                var request = new RestRequest();
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", $"{uuid}");
                request.AddHeader("Accept", "*/*");
                IRestResponse response = client.Get(request);
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && count == 0 && GetTocken())
                {
                    return FetchDraftWaybillJson(typeDoc, idDoc, 1);
                }
                LogHttp("GET " + url, null, response);
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    return false;
                documentsJson = response.Content;
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "FetchDraftWaybillJson: " + ex.Message, ELogStatus.Critical, false, true);
                return false;
            }
        }

        /// <summary>
        /// Picks the message type for sending: the draft's type first, then the list's, skipping
        /// blanks and BLRWBL, else BLRWBR. Example: fromList BLRWBL with fromDraft null gives
        /// BLRWBR, and a fromDraft of BLRWBR wins over any fromList.
        /// </summary>
        private static string ResolveResponseMsgType(string fromList = null, string fromDraft = null)
        {
            // Тип ответа на входящую накладную.
            if (!string.IsNullOrWhiteSpace(fromDraft)
                && !string.Equals(fromDraft, "BLRWBL", StringComparison.OrdinalIgnoreCase))
                return fromDraft;
            if (!string.IsNullOrWhiteSpace(fromList)
                && !string.Equals(fromList, "BLRWBL", StringComparison.OrdinalIgnoreCase))
                return fromList;
            return "BLRWBR";
        }

        /// <summary>
        /// Reads the processing status id of the draft in documentsJson. A parse error or a missing
        /// part gives null.
        /// </summary>
        private string TryGetDraftProcessingStatusId()
        {
            try
            {
                return JsonConvert.DeserializeObject<Belarus_Doc_EWAYBILL>(documentsJson)
                    ?.processingStatus?.id;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the processing status name the same way, returning null on any parse error or
        /// missing part.
        /// </summary>
        private string TryGetDraftProcessingStatusName()
        {
            try
            {
                return JsonConvert.DeserializeObject<Belarus_Doc_EWAYBILL>(documentsJson)
                    ?.processingStatus?.name;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A draft counts as finally signed when its status id is FINALLY_SIGNED_DRAFT (any case)
        /// or 99, or when its name contains подписан but not отправ. Example: «Подписан» passes,
        /// «Подписан и отправлен» doesn't.
        /// </summary>
        private static bool IsFinallySignedDraftStatus(string statusId, string statusName)
        {
            if (!string.IsNullOrWhiteSpace(statusId)
                && (string.Equals(statusId, "FINALLY_SIGNED_DRAFT", StringComparison.OrdinalIgnoreCase)
                    || statusId == "99"))
                return true;
            if (!string.IsNullOrWhiteSpace(statusName)
                && statusName.IndexOf("подписан", StringComparison.OrdinalIgnoreCase) >= 0
                && statusName.IndexOf("отправ", StringComparison.OrdinalIgnoreCase) < 0)
                return true;
            return false;
        }

        /// <summary>
        /// A draft counts as signed by its status or by a non-empty signature list. A null draft
        /// gives false.
        /// </summary>
        private bool IsDraftSigned(Belarus_Doc_EWAYBILL draft)
        {
            if (draft == null)
                return false;
            if (IsFinallySignedDraftStatus(draft.processingStatus?.id, draft.processingStatus?.name))
                return true;
            return draft.signature != null && draft.signature.Count > 0;
        }

        /// <summary>
        /// Applies IsDraftSigned to the draft in documentsJson. Unparseable JSON gives false.
        /// </summary>
        private bool IsDraftSignedInDocumentsJson()
        {
            try
            {
                var draft = JsonConvert.DeserializeObject<Belarus_Doc_EWAYBILL>(documentsJson);
                return IsDraftSigned(draft);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Re-reads the draft, logs its status and sends it with signature. The status is not
        /// checked again here.
        /// </summary>
        private bool TrySendFinallySignedDraftResponse(string typeDoc, int draftId, string messageType)
        {
            if (!FetchDraftWaybillJson(typeDoc, draftId))
                return false;
            string statusId = TryGetDraftProcessingStatusId();
            string statusName = TryGetDraftProcessingStatusName();
            string sendMsgType = ResolveResponseMsgType(messageType, TryGetDraftMsgType());
            LogInfo($"Черновик {draftId} подписан ранее, статус [{statusId} / {statusName}], отправка.");
            AppLogs.MessageLog("Отправка подписанного черновика (activemq/send)\n\n\n\n", ELogStatus.Information);
            return SendDraft(draftId, typeDoc, isWithSign: true, msgType: sendMsgType);
        }

        /// <summary>
        /// Reads msgType from the draft in documentsJson. A parse error gives null.
        /// </summary>
        private string TryGetDraftMsgType()
        {
            try
            {
                return JsonConvert.DeserializeObject<Belarus_Doc_EWAYBILL>(documentsJson)?.msgType;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Entry point for incoming documents: EINVOICE and EWAYBILL are dispatched, and any other
        /// type returns false. For waybills, row is stored in doc, which GetDocumentList filters
        /// by.
        /// </summary>
        public bool SignInDoc(string typeDoc, int idDoc, ItemDocumentsBidmart row = null)
        {
            try
            {
                if (isTestLogs) { AppLogs.MessageLog($"SignInDoc {typeDoc} {idDoc}", ELogStatus.Information); }
                switch (typeDoc)
                {
                    case "EINVOICE":
                        return SignInvoice(typeDoc, idDoc);
                    case "EWAYBILL":
                        doc = row;
                        return SignWaybill(typeDoc, idDoc);
                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                LogAndShow(ex, "BidmartByMethods.SignInDoc\n" + ex.Message, "Не удалось подписать документ.");
                return false;
            }
        }
        #endregion

        #region  ЭЦП: сертификаты и подпись XML


        /// <summary>
        /// Lists the certificates from the signing service into a two-column table for the
        /// selection dialog. A non-200 status or a missing list returns false with a message. An
        /// empty list gives an empty table and true.
        /// </summary>
        private bool GetSertificate(out DataTable dt)
        {
            dt = new DataTable();
            dt.Columns.Add("PubKeyID");
            dt.Columns.Add("SubjectName");
            var client = new RestClient(urlEdo.urlGetSertificate);
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", $"{uuid}");
            request.AddHeader("Accept", "*/*");
            IRestResponse response = client.Get(request);
            string content = response.Content;
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                LogAndShow(
                    string.Format("GetSertificate: Status {0} {1}, Error: {2}, Response: {3}",
                        (int)response.StatusCode,
                        response.StatusCode,
                        response.ErrorMessage,
                        content),
                    "Не удалось получить список сертификатов. Убедитесь, что SC CryptoProxy запущен.",
                    ELogStatus.Critical);
                return false;
            }
            var certificates = JsonConvert.DeserializeObject<AllCerificates>(content);
            if (certificates?.Certificates == null)
            {
                LogAndShow("GetSertificate: пустой ответ.\nResponse: " + content,
                    "Список сертификатов пуст. Проверьте установку ЭЦП и SC CryptoProxy.",
                    ELogStatus.Critical);
                return false;
            }
            foreach (var it in certificates.Certificates)
            {
                dt.Rows.Add(new object[] { it.PubKeyID, it.SubjectName });
            }
            return true;
        }

        //ПОДПИСАНИЕ ДОКУМЕНТА
        /// <param name="typeDocForFindXmlRefresh">
        /// Тип ЭДО входящего документа (EWAYBILL/EINVOICE). Перезапросить findXml непосредственно перед signd —
        /// пока не сгенерирован расшифровочный файл 6.12. Если не задан, шаг пропускается (например извещение 2650 при входящей накладной).
        /// </param>
        private bool SignDoc(int idDoc, string typeDocForFindXmlRefresh = null, int count = 0)
        {
            // Signs xmlInfo's bytes through the signing service. Steps: check that the service
            // answers, clear the old signature, load xmlInfo from documentsJson if it has no
            // bytes, pick credentials, optionally refresh findXml, build and post the request,
            // validate the reply. On success documentsJson holds the signing reply that
            // SendResponse and the save methods read, and the credentials are cached.
            string logAddress = urlEdo.urlSignDoc;
            if (!CryptoOptions(logAddress))
                return false;
            cryptoSignatureBase64 = string.Empty;
            cryptoSignatureBase64JsonLiteral = string.Empty;
            if (xmlInfo == null || xmlInfo.xmlByteDate == null || xmlInfo.xmlByteDate.Count == 0)
            {
                if (!TryLoadXmlInfoForSigning(documentsJson, out xmlInfo, out findXmlBodyForSubmit))
                {
                    AppLogs.MessageLog("SignDoc: пустой или некорректный XML документа.", ELogStatus.Critical);
                    AppLogs.MessageLog("Не удалось подготовить документ к подписанию. Подробности — в лог-файле.", ELogStatus.Critical, activeMessage: true);
                    return false;
                }
            }
            else if (string.IsNullOrWhiteSpace(findXmlBodyForSubmit) && !string.IsNullOrWhiteSpace(xmlInfo.xmlBody))
            {
                // When xmlInfo was prepared earlier but the submit body wasn't, the body is taken
                // from xmlInfo.
                findXmlBodyForSubmit = xmlInfo.xmlBody.Trim();
            }
            // The id is set only when the loaded XML didn't carry one.
            if (xmlInfo.id == 0)
                xmlInfo.id = idDoc;
            if (!GetSertificate(out var dtCertificates))
                return false;
            if (!EnsureSignCredentials(dtCertificates))
                return false;
            // The refresh replaces xmlInfo and the submit body with a new findXml base64 reply, so
            // the bytes signed are the ones the server holds at this point.
            if (!string.IsNullOrWhiteSpace(typeDocForFindXmlRefresh))
            {
                LogInfo("[SignDoc] refresh findXml сразу перед signd");
                string refreshed;
                if (!TryFetchFindXml(typeDocForFindXmlRefresh, idDoc, base64: true, useV1: true, out refreshed)
                    || !TryLoadXmlInfoForSigning(refreshed, out xmlInfo, out findXmlBodyForSubmit)
                    || !FinalizeWaybillSigningXmlFromFindXml(idDoc, "findXml/refresh-before-signd"))
                {
                    LogAndShow("[SignDoc] не удалось обновить findXml перед signd.",
                        "Не удалось подготовить документ к подписанию.", ELogStatus.Critical);
                    return false;
                }
            }
            string submitBody = !string.IsNullOrWhiteSpace(findXmlBodyForSubmit)
                ? findXmlBodyForSubmit.Trim()
                : xmlInfo.xmlBody?.Trim();
            if (!TryBuildSignInfoForSignd(certificate, password, submitBody, out signInfo, out string signDLog))
            {
                AppLogs.MessageLog("SignDoc: не удалось подготовить данные для signd.", ELogStatus.Critical);
                AppLogs.MessageLog("Не удалось подготовить документ к подписанию. Подробности — в лог-файле.",
                    ELogStatus.Critical, activeMessage: true);
                return false;
            }
            LogInfo("[SignDoc/SCCrypto] " + signDLog);
            var client = new RestClient(logAddress);
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", $"{uuid}");
            request.AddHeader("Accept", "*/*");
            string json = JsonConvert.SerializeObject(signInfo, Newtonsoft.Json.Formatting.None);
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            IRestResponse response = client.Post(request);
            string content = response.Content;
            // The password is masked in the logged body by replacing its JSON-serialized form,
            // quotes included, with "***".
            string logJson = string.IsNullOrEmpty(password)
                ? json
                : json.Replace(JsonConvert.SerializeObject(password), "\"***\"");
            LogHttp("POST " + logAddress, logJson, response);
            // The 401 check comes after logging. The retry repeats every step, including listing
            // certificates and choosing credentials.
            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && count == 0 && GetTocken())
            {
                return SignDoc(idDoc, typeDocForFindXmlRefresh, 1);
            }
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                LogAndShow("[SignDoc/SCCrypto] ошибка HTTP", "Не удалось подписать документ. Проверьте SC CryptoProxy и выбранный сертификат.", ELogStatus.Critical);
                return false;
            }
            // A 200 status is not enough; the reply must also carry a signature. A reply that
            // looks like a wrong password clears the cached credentials, so the next attempt
            // prompts again.
            if (!TryValidateSCCryptoSignResponse(content, out var sign, out string signError, out bool invalidPassword, out string cryptoSigB64))
            {
                cryptoSignatureBase64 = string.Empty;
                cryptoSignatureBase64JsonLiteral = string.Empty;
                if (invalidPassword)
                    RejectSignCredentials();
                LogAndShow("[SignDoc/SCCrypto] " + signError, invalidPassword
                    ? "Неверный пароль к сертификату ЭЦП. Введите пароль заново."
                    : "Не удалось подписать документ. Проверьте SC CryptoProxy и выбранный сертификат.", ELogStatus.Critical);
                return false;
            }
            cryptoSignatureBase64 = cryptoSigB64;
            ConfirmSignCredentials();
            documentsJson = content;
            // When the reply has no raw ResultB64 token, for example when it uses Result instead,
            // SendResponse escapes the base64 itself.
            if (!TryExtractResultB64JsonLiteral(content, out string resultB64Json))
            {
                cryptoSignatureBase64JsonLiteral = string.Empty;
                return true;
            }
            cryptoSignatureBase64JsonLiteral = resultB64Json;
            return true;
        }

        /// <summary>
        /// Saves the signed outgoing draft. The signature bytes from the reply in documentsJson are
        /// paired with xmlInfo.xmlBody and posted, and the reply replaces documentsJson. xmlInfo
        /// must have been set by SignDoc. There is no retry after a 401.
        /// </summary>
        private bool SaveSignedDraft(int idDoc, string typeDoc)
        {
            var respInfo = JsonConvert.DeserializeObject<SignResponse>(documentsJson);
            List<byte> signInfoResult = GetSignatureBytes(respInfo, documentsJson);
            var response = ModelsBidmartBy.ResponseInfo.CreateForLegacy(idDoc, xmlInfo.xmlBody, signInfoResult);
            var client = new RestClient(urlEdo.urlDraftSaveSigned(typeDoc));
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", $"{uuid}");
            request.AddHeader("Accept", "*/*");
            string json = JsonConvert.SerializeObject(response, Newtonsoft.Json.Formatting.Indented);
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            IRestResponse resp = client.Post(request);
            string respContent = resp.Content;
            if (resp.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return FailApi("SaveSignedDraft", resp, showToUser: true);
            }

            documentsJson = respContent;
            if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[SaveSignedDraft]" + "\n" + " " + respContent, ELogStatus.Information); }
            return true;
        }

        /// <summary>
        /// Overload for the save step, which doesn't need ackNotDelivered.
        /// </summary>
        private bool DraftWaybillPostResponseUpdate(string typeDoc, int draftId, bool isValidate, out bool draftAlreadySigned)
        {
            return DraftWaybillPostResponseUpdate(typeDoc, draftId, isValidate, out draftAlreadySigned, out _);
        }

        /// <summary>
        /// Posts documentsJson to the response-update endpoint; isValidate chooses between save and
        /// validate. On 200, a full draft reply replaces documentsJson, while a short one such as a
        /// bare number triggers a re-read. EX2002 counts as success with draftAlreadySigned set.
        /// During validation, a not-yet-delivered notice returns false with ackNotDelivered set and
        /// no user message, so the caller can wait and retry.
        /// </summary>
        private bool DraftWaybillPostResponseUpdate(
            string typeDoc,
            int draftId,
            bool isValidate,
            out bool draftAlreadySigned,
            out bool ackNotDelivered)
        {
            draftAlreadySigned = false;
            ackNotDelivered = false;
            string url = urlEdo.urlDraftWaybillResponseUpdate(typeDoc, isValidate);
            string logAddress = "POST " + url;
            var client = new RestClient(url);
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", uuid);
            request.AddHeader("Accept", "*/*");
            request.AddParameter("application/json", documentsJson, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            string content = response.Content;
            LogHttp(logAddress, documentsJson, response);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                if (IsFullDraftResponseJson(content))
                    documentsJson = content;
                else
                {
                    LogInfo(
                        $"[{(isValidate ? "isValidate=true" : "isValidate=false")}] короткий ответ ({content}), перечитываем черновик {draftId}.");
                    if (!FetchDraftWaybillJson(typeDoc, draftId))
                        return false;
                }
                return true;
            }
            if (IsDraftAlreadySigned(response))
            {
                draftAlreadySigned = true;
                LogInfo("Черновик уже подписан (EX2002), update пропущен.");
                return true;
            }
            if (isValidate && IsAcknowledgementNotYetDelivered(response))
            {
                ackNotDelivered = true;
                LogInfo("[DraftWaybillSaveSignedIsValidate] 2650 ещё не передано грузоотправителю (EX1007).");
                return false;
            }
            string step = isValidate ? "DraftWaybillSaveSignedIsValidate" : "DraftWaybillSaveResponse";
            return FailApi(step, response, showToUser: true, httpAlreadyLogged: true);
        }

        /// <summary>
        /// Writes contact into shipTo.contact, creating shipTo when it is absent or not an object.
        /// It sets receiverSealNumber, or removes it when blank, and returns compact JSON. A null
        /// contact becomes an empty string. Invalid JSON throws to the caller's catch.
        /// </summary>
        private static string ApplyReceiverContactToDraftJson(string draftJson, string contact, string sealNumber)
        {
            var root = JObject.Parse(draftJson);
            var shipTo = root["shipTo"] as JObject;
            if (shipTo == null)
            {
                shipTo = new JObject();
                root["shipTo"] = shipTo;
            }
            shipTo["contact"] = contact?.Trim() ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(sealNumber))
                root["receiverSealNumber"] = sealNumber.Trim();
            else
                root.Remove("receiverSealNumber");
            return root.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Removes receiverSealNumber when it is missing, null or blank, and returns the result as
        /// compact JSON. Unparseable input comes back unchanged.
        /// </summary>
        private static string StripEmptyReceiverSealNumber(string draftJson)
        {
            if (string.IsNullOrWhiteSpace(draftJson))
                return draftJson;
            try
            {
                var root = JObject.Parse(draftJson);
                if (string.IsNullOrWhiteSpace(root["receiverSealNumber"]?.ToString()))
                    root.Remove("receiverSealNumber");
                return root.ToString(Newtonsoft.Json.Formatting.None);
            }
            catch
            {
                return draftJson;
            }
        }

        /// <summary>Полный черновик с shipTo / id / documentNumber (не короткий статус update).</summary>
        private static bool IsFullDraftResponseJson(string json)
        {
            // Replies made only of digits and minus signs, such as 42 or -1, are rejected first.
            // After that the reply must parse as a draft with an id above 0 and a document number,
            // shipTo or message type.
            if (string.IsNullOrWhiteSpace(json))
                return false;
            string trimmed = json.Trim();
            if (trimmed.Length > 0 && trimmed.All(c => char.IsDigit(c) || c == '-'))
                return false;
            try
            {
                var draft = JsonConvert.DeserializeObject<Belarus_Doc_EWAYBILL>(json);
                return draft != null && draft.id > 0
                    && (!string.IsNullOrWhiteSpace(draft.documentNumber)
                        || draft.shipTo != null
                        || !string.IsNullOrWhiteSpace(draft.msgType));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Asks the server to create the receipt notice for waybill idDoc and loads the returned
        /// XML into xmlInfo for SignDoc. A duplicate-notice reply counts as success: alreadyExists
        /// is set and no XML is loaded. There is no retry after a 401.
        /// </summary>
        private bool Create2650OnEwaybill(string typeDoc, int idDoc, out bool alreadyExists)
        {
            alreadyExists = false;
            int eId = idDoc;
            var dEWAYBILL = new j<int>(eId);
            string logAddress = urlEdo.urlCreate2650OnEwaybill(typeDoc);
            var client = new RestClient(logAddress);
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", $"{uuid}");
            request.AddHeader("Accept", "*/*");
            string json = JsonConvert.SerializeObject(dEWAYBILL, Newtonsoft.Json.Formatting.Indented);
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            IRestResponse response = client.Post(request);
            string respContent = response.Content;
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                if (IsDuplicateAcknowledgement(response))
                {
                    alreadyExists = true;
                    LogHttp("POST " + logAddress, json, response);
                    LogInfo("Create2650OnEwaybill: подтверждение получения уже есть в системе (EX1007).");
                    return true;
                }
                return FailApi("Create2650OnEwaybill", response, showToUser: true);
            }
            AppLogs.MessageLog(respContent, ELogStatus.Information);
            documentsJson = respContent;
            if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[Create2650OnEwaybill]" + "\n" + " " + respContent, ELogStatus.Information); }

            xmlInfo = null;
            findXmlBodyForSubmit = string.Empty;
            if (!TryLoadXmlInfoForSigning(documentsJson, out xmlInfo, out findXmlBodyForSubmit))
            {
                LogAndShow("[Create2650OnEwaybill] не удалось разобрать XML 2650.",
                    "Не удалось разобрать XML подтверждения получения (2650).", ELogStatus.Critical);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Posts the signed notice: xmlInfo's id and body from Create2650OnEwaybill, plus the
        /// signature from documentsJson, which must still hold the signing reply.
        /// </summary>
        private bool SaveSigned2650OnEwaybillAndSendByActiveMq(string typeDoc, int idDoc)
        {
            var respInfo = JsonConvert.DeserializeObject<SignResponse>(documentsJson);
            List<byte> signInfoResult = GetSignatureBytes(respInfo, documentsJson);
            var response = ModelsBidmartBy.ResponseInfo.CreateForLegacy(xmlInfo.id, xmlInfo.xmlBody, signInfoResult);
            var client = new RestClient(urlEdo.urlSaveSigned2650OnEwaybillAndSendByActiveMq(typeDoc));
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", $"{uuid}");
            request.AddHeader("Accept", "*/*");
            string json = JsonConvert.SerializeObject(response, Newtonsoft.Json.Formatting.Indented);
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            IRestResponse resp = client.Post(request);
            string respContent = resp.Content;
            if (resp.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return FailApi("SaveSigned2650OnEwaybillAndSendByActiveMq", resp, showToUser: true);
            }
            documentsJson = respContent;
            if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[SaveSigned2650OnEwaybillAndSendByActiveMq]" + "\n" + " " + respContent, ELogStatus.Information); }
            return true;
        }

        /// <summary>
        /// Creates a response draft on the server from waybill idDoc with a POST that has no body,
        /// and returns its id through draftId. A missing, non-numeric or zero id fails.
        /// documentsJson receives the reply.
        /// </summary>
        private bool SaveBasedOnEwaybill(string typeDoc, int idDoc, out int draftId)
        {
            draftId = 0;
            string logAddress = urlEdo.urlsaveBasedOnEwaybill(typeDoc, idDoc);
            var client = new RestClient(logAddress);
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", $"{uuid}");
            request.AddHeader("Accept", "*/*");
            IRestResponse response = client.Post(request);
            string respContent = response.Content;
            LogHttp("POST " + logAddress, null, response);
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return FailApi("SaveBasedOnEwaybill", response, showToUser: true, httpAlreadyLogged: true);
            }
            documentsJson = respContent;
            var custDoc = JsonConvert.DeserializeObject<JObject>(respContent);
            var idToken = custDoc?["id"];
            if (idToken == null || !int.TryParse(idToken.ToString(), out draftId) || draftId == 0)
            {
                LogAndShow("SaveBasedOnEwaybill: некорректный id черновика.\nResponse: " + respContent,
                    "Не удалось создать черновик ответа на накладную.", ELogStatus.Critical);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a draft with a GET. The id, type, isWithSign and msgType all go into the URL that
        /// urlEdo builds. Only a 200 status counts as success.
        /// </summary>
        private bool SendDraft(int idDoc, string typeDoc, bool isWithSign = false, string msgType = "")
        {
            string logAddress = urlEdo.SendDraft(idDoc, typeDoc, isWithSign, msgType);
            var client = new RestClient(logAddress);
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", $"{uuid}");
            request.AddHeader("Accept", "*/*");
            IRestResponse resp = client.Get(request);
            LogHttp("GET " + logAddress, null, resp);
            if (resp.StatusCode == System.Net.HttpStatusCode.OK)
                return true;
            return FailApi("SendDraft", resp, showToUser: true, httpAlreadyLogged: true);
        }

        /// <summary>
        /// Sends OPTIONS to the signing URL as a reachability check before any signing; no
        /// Authorization header is added. A non-200 status stops signing and asks the user to start
        /// the crypto service.
        /// </summary>
        private bool CryptoOptions(string url)
        {
            var client = new RestClient(url);
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "*/*");
            IRestResponse response = client.Options(request);
            string content = response.Content;
            if (isTestLogs) { AppLogs.MessageLog("Ответ:" + "\n" + "\n" + $"\n" + "[CryptoOptions]" + "\n" + " " + content, ELogStatus.Information); }
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                LogAndShow(
                    string.Format("CryptoOptions: Status {0} {1}, Error: {2}, Response: {3}",
                        (int)response.StatusCode,
                        response.StatusCode,
                        response.ErrorMessage,
                        content),
                    "Не удалось подключиться к SC CryptoProxy. Запустите сервис криптографии и повторите подписание.",
                    ELogStatus.Critical);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the static cache when both certificate and password are non-blank. Otherwise it
        /// opens the selection dialog with a password prompt, and cancelling returns false. Values
        /// picked here are not cached until ConfirmSignCredentials runs after a good signature.
        /// </summary>
        private bool EnsureSignCredentials(DataTable dtCertificates)
        {
            if (!string.IsNullOrWhiteSpace(CachedCertificate) && !string.IsNullOrWhiteSpace(CachedPassword))
            {
                certificate = CachedCertificate;
                password = CachedPassword;
                return true;
            }

            var fSelect = new LormeVan.UI.FSelectUTM(dtCertificates, askPassword: true);
            if (fSelect.ShowDialog() != DialogResult.OK)
                return false;
            certificate = fSelect.certificate;
            password = fSelect.password;
            return true;
        }

        /// <summary>
        /// Called only after the service returned a signature, so the cache holds credentials that
        /// have produced one.
        /// </summary>
        private void ConfirmSignCredentials()
        {
            CachedCertificate = certificate?.Trim();
            CachedPassword = password ?? string.Empty;
        }

        /// <summary>
        /// Clears both the cache and the instance fields, so the next EnsureSignCredentials prompts
        /// again.
        /// </summary>
        private void RejectSignCredentials()
        {
            CachedCertificate = null;
            CachedPassword = null;
            certificate = string.Empty;
            password = string.Empty;
        }

        /// <summary>
        /// Writes to both the app log and the application log under a fixed source label. Blank
        /// messages are dropped.
        /// </summary>
        private void LogInfo(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
                return;
            AppLogs.MessageLog(message, ELogStatus.Information);
            ApplicationLog.AddWithSource(message, "LormeVan ЭДО");
        }

        /// <summary>
        /// Logs one exchange as address, sent body, status and answer. Blank values show as (пусто)
        /// and a null response as (нет ответа). An empty body falls back to the transport error
        /// text.
        /// </summary>
        private void LogHttp(string address, string sent, IRestResponse response)
        {
            string status = response == null ? "(нет ответа)" : $"{(int)response.StatusCode} {response.StatusCode}";
            string answer = response?.Content;
            if (string.IsNullOrWhiteSpace(answer))
                answer = string.IsNullOrWhiteSpace(response?.ErrorMessage) ? "(пусто)" : response.ErrorMessage;

            string a = string.IsNullOrWhiteSpace(address) ? "(пусто)" : address.Trim();
            string s = string.IsNullOrWhiteSpace(sent) ? "(пусто)" : sent;
            AppLogs.MessageLog(
                $"Адрес: {a}\nОтправили:\n{s}\nОтвет:\n{status}\n{answer}",
                ELogStatus.Information);
        }

        /// <summary>
        /// Writes the detailed text to the log and shows the short text to the user, with the log
        /// hint appended.
        /// </summary>
        private void LogAndShow(string logMessage, string userMessage, ELogStatus status = ELogStatus.Critical)
        {
            AppLogs.MessageLog(logMessage, status);
            AppLogs.MessageLog(userMessage + LogDetailsHint, status, activeMessage: true);
        }

        /// <summary>
        /// Like the overload above, but the exception is attached to the message shown to the user.
        /// </summary>
        private void LogAndShow(Exception ex, string logMessage, string userMessage)
        {
            AppLogs.MessageLog(logMessage, ELogStatus.Critical);
            AppLogs.MessageLog(ex, userMessage + LogDetailsHint, ELogStatus.Critical, activeMessage: true);
        }

        /// <summary>
        /// Logs the optional detail, then shows the message asking the user to press sign again.
        /// </summary>
        private void NotifyIncompleteWorkflow(string logDetail = null)
        {
            if (!string.IsNullOrWhiteSpace(logDetail))
                AppLogs.MessageLog(logDetail, ELogStatus.Information);
            AppLogs.MessageLog(IncompleteWorkflowMsg, ELogStatus.Information, activeMessage: true);
        }

        /// <summary>
        /// Returns the lowercase hex SHA-256 of data, 64 characters long. Null or empty data gives
        /// an empty string.
        /// </summary>
        private static string Sha256Hex(byte[] data)
        {
            if (data == null || data.Length == 0)
                return string.Empty;
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                var hash = sha.ComputeHash(data);
                return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        /// <summary>
        /// A reply counts as a duplicate notice when it contains EX1007 or the already-exists text.
        /// The body is searched as a plain substring, ignoring case, and a blank body gives false.
        /// </summary>
        private static bool IsDuplicateAcknowledgement(IRestResponse response)
        {
            string content = response?.Content ?? "";
            if (string.IsNullOrWhiteSpace(content))
                return false;
            // EX1007 «…ещё не было передано» — не дубликат, а подтверждение ещё не отправлено.
            if (content.IndexOf("еще не было передано", StringComparison.OrdinalIgnoreCase) >= 0
                || content.IndexOf("ещё не было передано", StringComparison.OrdinalIgnoreCase) >= 0)
                return false;
            // Both spellings, with е and ё, are excluded above before this check runs.
            return content.IndexOf("EX1007", StringComparison.OrdinalIgnoreCase) >= 0
                || content.IndexOf("Аналогичное сообщение уже есть", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// True for either spelling of the not-yet-passed text, or for EX1007 together with
        /// «Извещение о получении». A blank body gives false.
        /// </summary>
        private static bool IsAcknowledgementNotYetDelivered(IRestResponse response)
        {
            string content = response?.Content ?? "";
            if (string.IsNullOrWhiteSpace(content))
                return false;
            return content.IndexOf("еще не было передано", StringComparison.OrdinalIgnoreCase) >= 0
                || content.IndexOf("ещё не было передано", StringComparison.OrdinalIgnoreCase) >= 0
                || (content.IndexOf("EX1007", StringComparison.OrdinalIgnoreCase) >= 0
                    && content.IndexOf("Извещение о получении", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// Recognizes the already-signed reply by the EX2002 code or the English text, anywhere in
        /// the body.
        /// </summary>
        private static bool IsDraftAlreadySigned(IRestResponse response)
        {
            string content = response?.Content ?? "";
            if (string.IsNullOrWhiteSpace(content))
                return false;
            return content.IndexOf("EX2002", StringComparison.OrdinalIgnoreCase) >= 0
                || content.IndexOf("Draft already signed", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Reads the signature from a reply: ResultB64 in any of three casings, else Result as a
        /// base64 string, else Result as a byte array. On success both the base64 and byte forms
        /// are filled. Any parse or base64 error gives false.
        /// </summary>
        private static bool TryExtractCryptoSignature(string responseContent, out string signatureBase64, out List<byte> signatureBytes)
        {
            signatureBase64 = null;
            signatureBytes = null;
            if (string.IsNullOrWhiteSpace(responseContent))
                return false;
            try
            {
                var jo = JObject.Parse(responseContent);
                string b64 = jo["ResultB64"]?.ToString()
                    ?? jo["Resultb64"]?.ToString()
                    ?? jo["resultB64"]?.ToString();
                signatureBase64 = b64;
                if (!string.IsNullOrWhiteSpace(signatureBase64))
                {
                    signatureBase64 = signatureBase64.Trim();
                    signatureBytes = Convert.FromBase64String(signatureBase64).ToList();
                    return true;
                }
                var resultToken = jo["Result"];
                if (resultToken == null || resultToken.Type == JTokenType.Null)
                    return false;
                if (resultToken.Type == JTokenType.String)
                {
                    signatureBase64 = resultToken.ToString().Trim();
                    signatureBytes = Convert.FromBase64String(signatureBase64).ToList();
                    return true;
                }
                if (resultToken.Type == JTokenType.Array)
                {
                    signatureBytes = resultToken.ToObject<List<byte>>();
                    if (signatureBytes != null && signatureBytes.Count > 0)
                    {
                        signatureBase64 = Convert.ToBase64String(signatureBytes.ToArray());
                        return true;
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>Сырой токен значения ResultB64 без перекодирования — без «утолщения» в кавычках.</summary>
        private static bool TryExtractResultB64JsonLiteral(string responseContent, out string jsonLiteral)
        {
            // The regex captures the characters between the quotes with escapes kept. For
            // "ResultB64":"AB\/CD" it yields AB\/CD rather than AB/CD. An empty value fails.
            jsonLiteral = null;
            if (string.IsNullOrWhiteSpace(responseContent))
                return false;

            var m = System.Text.RegularExpressions.Regex.Match(
                responseContent,
                @"""ResultB64""\s*:\s*""((?:[^""\\]|\\.)*)""",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (!m.Success || m.Groups[1].Length == 0)
                return false;
            jsonLiteral = m.Groups[1].Value;
            return true;
        }

        /// <summary>
        /// Success depends only on finding a signature, whatever ErrorCode says; ErrorCode is used
        /// only in the message. Without a signature, it flags a wrong password and builds the user
        /// message from ErrorMessage or Error. An empty or unparseable reply fails with its own
        /// message.
        /// </summary>
        private static bool TryValidateSCCryptoSignResponse(string responseContent, out List<byte> signature, out string userMessage, out bool invalidPassword, out string signatureBase64)
        {
            signature = null;
            userMessage = null;
            invalidPassword = false;
            signatureBase64 = null;
            if (string.IsNullOrWhiteSpace(responseContent))
            {
                userMessage = "SC CryptoProxy вернул пустой ответ.";
                return false;
            }
            try
            {
                var jo = JObject.Parse(responseContent);
                int errorCode = jo["ErrorCode"]?.Type == JTokenType.Integer ? jo["ErrorCode"].Value<int>() : 0;
                if (TryExtractCryptoSignature(responseContent, out signatureBase64, out var payloadSig) && payloadSig != null && payloadSig.Count > 0)
                {
                    signature = payloadSig;
                    return true;
                }
                string err = responseContent;
                // && binds tighter than ||, so this reads: wrong password, or invalid password, or
                // (парол or password) together with (неверн or неправильн). Example: «Неверный
                // пароль» sets it.
                invalidPassword = err.IndexOf("wrong password", StringComparison.OrdinalIgnoreCase) >= 0
                    || err.IndexOf("invalid password", StringComparison.OrdinalIgnoreCase) >= 0
                    || (err.IndexOf("парол", StringComparison.OrdinalIgnoreCase) >= 0
                        || err.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0)
                        && (err.IndexOf("неверн", StringComparison.OrdinalIgnoreCase) >= 0
                            || err.IndexOf("неправильн", StringComparison.OrdinalIgnoreCase) >= 0);
                string detail = jo["ErrorMessage"]?.ToString() ?? jo["Error"]?.ToString();
                userMessage = invalidPassword
                    ? "Неверный пароль к сертификату ЭЦП."
                    : string.IsNullOrWhiteSpace(detail)
                        ? $"SC CryptoProxy не вернул подпись (ErrorCode={errorCode})."
                        : $"SC CryptoProxy: {detail} (ErrorCode={errorCode}).";
                return false;
            }
            catch
            {
                userMessage = "Не удалось разобрать ответ SC CryptoProxy.";
                return false;
            }
        }

        /// <summary>
        /// Maps a step name passed to FailApi to a user message. Names not listed, such as the
        /// login calls, get the generic operator-error text.
        /// </summary>
        private static string GetApiUserMessage(string methodName)
        {
            switch (methodName)
            {
                case "GetJsonDocDraft":
                    return "Не удалось загрузить черновик документа.";
                case "GetJsonDocDraftINWaybill":
                    return "Не удалось загрузить черновик ответа на накладную.";
                case "GetXMLByteInDoc":
                case "GetXMLByteOutDoc":
                    return "Не удалось получить XML документа для подписания.";
                case "SaveSignedDraft":
                    return "Не удалось сохранить подписанный черновик.";
                case "DraftWaybillSaveResponse":
                case "DraftWaybillSaveSignedIsValidate":
                    return "Не удалось сохранить черновик ответа на накладную.";
                case "SendResponse":
                    return "Не удалось отправить ответ на документ.";
                case "Create2650OnEwaybill":
                    return "Не удалось подтвердить получение накладной.";
                case "SaveSigned2650OnEwaybillAndSendByActiveMq":
                    return "Не удалось отправить подтверждение получения накладной.";
                case "SaveBasedOnEwaybill":
                    return "Не удалось создать черновик ответа на накладную.";
                case "SendDraft":
                    return "Не удалось отправить документ.";
                default:
                    return "Ошибка при обращении к оператору ЭДО.";
            }
        }

        #endregion
    }
}
