/*
 * Wraps the REST calls to an EDO operator: a session uuid obtained at construction is sent as the
 * Authorization header on every request, and the user name and organization details are read right
 * after login. Downloaded document data lands in documentsJson, which callers read after
 * GetDocuments, GetOneDocument or SignInDoc. Both signing paths get the document XML from the
 * operator, pass it to SignXml, which has a local signing service sign it with a certificate
 * chosen once per instance, and then post the signature back. Every request goes through Send,
 * which re-logs in and retries once on 401.
 */
using LormeVan.BusinesLogic;
using CylaRen.Models.ModelsCttBy;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CylaRen.Methods
{
    /// <summary>
    /// Вызовы оператора ЭДО СТТ (Беларусь). Конструктор входит по логину и паролю из настроек и
    /// читает профиль пользователя и организации; подпись - через службу SCCrypto.
    /// </summary>
    public class CttByMethods
    {
        /// <summary>
        /// idEdo, orgEdo and idOrgEdo keep their defaults when login or the organization request
        /// fails.
        /// </summary>
        public int idEdo;
        public string userEdo = string.Empty;
        public string orgEdo = string.Empty;
        public string idOrgEdo = string.Empty;
        public string documentsJson = string.Empty;
        public string documentContent = string.Empty;
        public string documentContentType = string.Empty;
        public byte[] documentContentByte;
        /// <summary>
        /// Session uuid from the login call; it stays empty until GetTocken succeeds, and Send then
        /// sends an empty Authorization header.
        /// </summary>
        private string uuid = string.Empty;
        /// <summary>
        /// The certificate id and its password are cached from the selection dialog for the life of
        /// the instance; certificate is cleared when signing fails so the next call asks again.
        /// </summary>
        private string certificate = string.Empty;
        private string password = string.Empty;

        public CttByMethods()
        {
            AppLogs.MessageLog("Вход в систему...", ELogStatus.Information);
            // Without a session uuid both profile requests are skipped, leaving userEdo and orgEdo
            // empty.
            if (!GetTocken()) return;
            GetUser();
            GetOrganization();
        }

        #region Авторизация

        private bool GetTocken()
        {
            // Login goes out without the session header since there is no uuid yet; a non-200
            // reply or an empty body returns false and keeps the previous uuid.
            IRestResponse response = Send(urlEdo.urlGetUUID, Method.POST, JsonConvert.SerializeObject(new AuthorizationRequest()), false);
            if (response.StatusCode != System.Net.HttpStatusCode.OK || string.IsNullOrWhiteSpace(response.Content)) return false;
            uuid = JsonConvert.DeserializeObject<AuthorizationAnswer>(response.Content).uuid;
            return true;
        }

        private void GetUser()
        {
            IRestResponse response = Send(urlEdo.UserProfile, Method.GET);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                userEdo = JsonConvert.DeserializeObject<UserProfile>(response.Content).firstName;
        }

        private void GetOrganization()
        {
            IRestResponse response = Send(urlEdo.OrganizationProfile, Method.GET);
            if (response.StatusCode != System.Net.HttpStatusCode.OK) return;
            OrganizationProfile organization = JsonConvert.DeserializeObject<OrganizationProfile>(response.Content);
            orgEdo = organization.name;
            idOrgEdo = organization.accountNumber;
            idEdo = organization.id;
        }

        #endregion

        #region Документы

        public void GetDocuments(string typeDoc = "")
        {
            // The body is a DateDocuments object serialized with its defaults; on a non-200 reply
            // documentsJson keeps whatever it held before.
            IRestResponse response = Send(urlEdo.GetDocs(typeDoc), Method.POST, JsonConvert.SerializeObject(new DateDocuments()));
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                documentsJson = response.Content;
        }

        public void GetOneDocument(string typeDoc, int idDoc)
        {
            IRestResponse response = Send(urlEdo.GetOneDoc(typeDoc, idDoc), Method.GET);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                documentsJson = response.Content;
        }

        #endregion

        #region Подписание

        /// <summary>
        /// Ответ получателя на входящий документ: XML ответа подписывается и сохраняется у
        /// оператора; накладная после этого отправляется отправителю
        /// </summary>
        public bool SignInDoc(string typeDoc, int idDoc, object row = null)
        {
            try
            {
                // EWAYBILL documents take the draft XML lookup with the flag set to true, other
                // types the response-document endpoint; both replies are read as XmlInfo.
                string url = typeDoc == "EWAYBILL" ? urlEdo.urlDraftWaybillFindXML(typeDoc, idDoc, true) : urlEdo.urlGetJsonDocResponse(typeDoc, idDoc);
                IRestResponse response = Send(url, Method.GET);
                if (response.StatusCode != System.Net.HttpStatusCode.OK) return false;
                XmlInfo xmlInfo = JsonConvert.DeserializeObject<XmlInfo>(response.Content);
                if (!SignXml(xmlInfo, out string signatureB64)) return false;

                // The signature is JSON-escaped before being placed into the hand-built JSON; only
                // EWAYBILL passes its XML body along, other types pass null.
                string json = ResponseInfo.BuildValidateAndSaveSignedJson(idDoc, ResponseInfo.EscapeJsonString(signatureB64), typeDoc == "EWAYBILL" ? xmlInfo.xmlBody : null);
                response = Send(urlEdo.urlResponseSaveSigned(typeDoc), Method.POST, json);
                if (response.StatusCode != System.Net.HttpStatusCode.OK) return Fail("Ответ на документ не сохранён", response);
                documentsJson = response.Content;
                // Only EWAYBILL needs the extra send step; the result then depends on that call
                // alone, whose failure is logged only as a warning by Send.
                if (typeDoc != "EWAYBILL") return true;
                return Send(urlEdo.SendDraft(idDoc, typeDoc, true), Method.GET).StatusCode == System.Net.HttpStatusCode.OK;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "CttByMethods.SignInDoc\n" + ex.Message, ELogStatus.Critical, activeMessage: true);
                return false;
            }
        }

        /// <summary>
        /// Исходящий черновик: по его данным оператор формирует XML, XML подписывается,
        /// подписанный черновик сохраняется и отправляется
        /// </summary>
        public bool SignOutDoc(string typeDoc, int idDoc)
        {
            try
            {
                IRestResponse response = Send(urlEdo.urlGetJsonDocDraft(typeDoc, idDoc), Method.GET);
                if (response.StatusCode != System.Net.HttpStatusCode.OK) return false;
                // The draft JSON is posted back unchanged to have XML built from it; 200 and 201
                // are both accepted here, while the later steps accept only 200.
                response = Send(urlEdo.urlGetXMLDraft(typeDoc), Method.POST, response.Content);
                if (response.StatusCode != System.Net.HttpStatusCode.OK && response.StatusCode != System.Net.HttpStatusCode.Created)
                    return Fail("XML документа не сформирован", response);
                XmlInfo xmlInfo = JsonConvert.DeserializeObject<XmlInfo>(response.Content);
                if (!SignXml(xmlInfo, out string signatureB64)) return false;

                // Unlike SignInDoc, the signed draft carries the signature as raw bytes decoded
                // from its Base64 form, together with the XML body.
                var signed = ResponseInfo.CreateForLegacy(idDoc, xmlInfo.xmlBody, Convert.FromBase64String(signatureB64).ToList());
                response = Send(urlEdo.urlDraftSaveSigned(typeDoc), Method.POST, JsonConvert.SerializeObject(signed));
                if (response.StatusCode != System.Net.HttpStatusCode.OK) return Fail("Подписанный черновик не сохранён", response);
                response = Send(urlEdo.SendDraft(idDoc, typeDoc), Method.GET);
                // On 200 the expression is true; otherwise Fail runs, logs the reply and yields
                // false.
                return response.StatusCode == System.Net.HttpStatusCode.OK || Fail("Документ не отправлен", response);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "CttByMethods.SignOutDoc\n" + ex.Message, ELogStatus.Critical, activeMessage: true);
                return false;
            }
        }

        /// <summary>
        /// Подпись XML службой SCCrypto выбранным сертификатом (выбор и пароль - один раз за сеанс)
        /// </summary>
        private bool SignXml(XmlInfo xmlInfo, out string signatureB64)
        {
            signatureB64 = string.Empty;
            // The service signs Base64 data: the operator's xmlBase64 is used when present,
            // otherwise xmlBody is encoded as UTF-8; a null xmlInfo gives the Base64 of an empty
            // string.
            string b64 = !string.IsNullOrWhiteSpace(xmlInfo?.xmlBase64)
                ? xmlInfo.xmlBase64
                : Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xmlInfo?.xmlBody ?? string.Empty));
            // Only the first signing in an instance asks for a certificate; the list comes from
            // the signing service and is put into a two-column table for the selector.
            if (string.IsNullOrWhiteSpace(certificate))
            {
                IRestResponse certs = Send(urlEdo.urlGetSertificate, Method.GET);
                if (certs.StatusCode != System.Net.HttpStatusCode.OK) return Fail("Не удалось получить список сертификатов. Убедитесь, что SC CryptoProxy запущен.", certs);
                var dt = new DataTable();
                dt.Columns.Add("PubKeyID");
                dt.Columns.Add("SubjectName");
                foreach (Models.ModelsCttBy.Certificate c in JsonConvert.DeserializeObject<AllCerificates>(certs.Content)?.Certificates ?? new List<Models.ModelsCttBy.Certificate>())
                    dt.Rows.Add(c.PubKeyID, c.SubjectName);
                using (var fSelect = new LormeVan.UI.FSelectUTM(dt, askPassword: true))
                {
                    // Cancelling the selector returns false without logging, and certificate stays
                    // empty so the next signing asks again.
                    if (fSelect.ShowDialog() != DialogResult.OK) return false;
                    certificate = fSelect.certificate;
                    password = fSelect.password;
                }
            }
            var signInfo = new SignInfo
            {
                Auth = new Auth { KeyID = certificate, Password = password, CryptoType = 1 },
                DataB64 = b64,
                OptAddCert = true
            };
            // The signing service is called without the session header, so Send never retries this
            // call on 401.
            IRestResponse response = Send(urlEdo.urlSignDoc, Method.POST, JsonConvert.SerializeObject(signInfo), false);
            SignResponse sign = response.StatusCode == System.Net.HttpStatusCode.OK ? JsonConvert.DeserializeObject<SignResponse>(response.Content) : null;
            // The signature is taken from ResultB64 when present, else from the Result byte list
            // re-encoded as Base64; a non-200 or empty reply gives an empty string.
            signatureB64 = sign?.ResultB64 ?? (sign?.Result != null ? Convert.ToBase64String(sign.Result.ToArray()) : string.Empty);
            if (string.IsNullOrWhiteSpace(signatureB64))
            {
                // Clearing the certificate forces a new selection and password on the next
                // attempt.
                certificate = string.Empty;
                return Fail("Не удалось подписать документ. Проверьте SC CryptoProxy, сертификат и пароль.", response);
            }
            return true;
        }

        #endregion

        private bool Fail(string message, IRestResponse response)
        {
            // Logs the status code, body and transport error as critical with the message shown to
            // the user, then returns false so callers can write return Fail(...).
            AppLogs.MessageLog($"{message}\n{(int)response.StatusCode} {response.Content} {response.ErrorMessage}", ELogStatus.Critical, true);
            return false;
        }

        /// <summary>
        /// Запрос с сессией uuid; при 401 вход повторяется и запрос отправляется ещё раз
        /// </summary>
        private IRestResponse Send(string url, Method method, string json = null, bool withSession = true)
        {
            // A new client is made per call; the same request object is reused for the retry.
            var client = new RestClient(url);
            var request = new RestRequest(method);
            request.AddHeader("Accept", "*/*");
            if (withSession) request.AddHeader("Authorization", uuid);
            if (json != null) request.AddParameter("application/json", json, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            // The retry happens at most once and only when re-login succeeds; the header is
            // replaced rather than added a second time.
            if (withSession && response.StatusCode == System.Net.HttpStatusCode.Unauthorized && GetTocken())
            {
                request.AddOrUpdateParameter("Authorization", uuid, ParameterType.HttpHeader);
                response = client.Execute(request);
            }
            // Every non-200 reply, including 201 and the retried reply, is logged as a warning
            // before being returned.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
                AppLogs.MessageLog($"СТТ {method} {url}: {(int)response.StatusCode} {response.Content} {response.ErrorMessage}", ELogStatus.Warning);
            return response;
        }
    }
}
