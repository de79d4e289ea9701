/*
 * Signs in to a document-exchange REST service with a certificate from the current user's personal
 * store, then lists incoming documents, downloads their content and accepts them with CMS
 * signatures. The constructor must run first: it picks the certificate and extracts its CN, and
 * only then can it fetch a session token, because the token handshake signs a server-issued string
 * with that certificate. Every later request sends the token as "Token <tocken>". Results mostly
 * land in public fields (documentsJson, documentContent, documentContentByte, documentContentType)
 * rather than only in return values, so callers read the field after the call. Acceptance runs
 * SignInDoc → SigningApproved → create, sign, send, once for an IOP and once for a title.
 */
using LormeVan.BusinesLogic;
using CylaRen.Models;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using ModelsPotok = CylaRen.Models.ModelsPotok;

namespace CylaRen.Methods
{
    /// <summary>
    /// One instance holds the certificate, the session token and the latest fetched results, and
    /// these fields are shared by all its calls. The constructor already makes network calls, so
    /// creating an instance needs the certificate store and the service to be reachable.
    /// </summary>
    public class PotokMethods
    {
        /// <summary>
        /// Токен для получения данных
        /// </summary>
        public string tocken = string.Empty;
        /// <summary>
        /// Дата создания токена
        /// </summary>
        private DateTime lifeTocken;

        /// <summary>
        /// Сертификат из УКЭП отпечаток
        /// </summary>
        private string stamp = CurrentSettings_v2.EDOCertificate;

        /// <summary>
        /// Идентификатор принадлежности к УЭДО
        /// </summary>
        public string idUserEdo = String.Empty;

        /// <summary>
        /// Сертификат из УКЭП
        /// </summary>
        X509Certificate2 x509Certificate2;

        /// <summary>
        /// Сертификат из УКЭП
        /// </summary>
        X509Certificate x509Certificate;

        /// <summary>
        /// Имя текущей организации
        /// </summary>
        public string selectCert = string.Empty;

        /// <summary>
        /// Документы поставщика в формато Json
        /// </summary>
        public string documentsJson = string.Empty;

        /// <summary>
        /// Контент документа (если есть)
        /// </summary>
        public string documentContent = string.Empty;
        /// <summary>
        /// Контент документа в байтах (если есть)
        /// </summary>
        public byte[] documentContentByte;
        /// <summary>
        /// Тип контента
        /// </summary>
        public string documentContentType = string.Empty;
        public string tarif = string.Empty;

        public PotokMethods()
        {
            // The certificate is chosen and wrapped before GetTocken runs, because the token
            // handshake signs with x509Certificate2.
            x509Certificate = GetCertificate();
            x509Certificate2 = new X509Certificate2(x509Certificate);

            // Format(true) puts each subject part on its own line, and GetOrganization cuts the CN
            // value at the first '\r' of that text.
            selectCert = GetOrganization(x509Certificate2.SubjectName.Format(true));
            // The boolean result is not used, so the constructor still finishes when the token
            // request fails; GetDocuments and GetContentDoc try again later.
            GetTocken();
        }

        /// <summary>
        /// Получаем сертификат надежности из УКЭП или сертификат без надежности
        /// </summary>
        /// <returns></returns>
        private X509Certificate GetCertificate()
        {
            // The store is scanned in order. A certificate whose thumbprint matches stamp is
            // returned at once. Otherwise the last certificate with "CN=" in its subject is kept
            // and returned. If none has one, the empty X509Certificate created at the start is
            // returned, and any exception gives null.
            try
            {
                X509Certificate x509Certificate = new X509Certificate();
                X509Store x509Store;

                // The personal ("My") store of the current user, opened read-only.
                x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);


                x509Store.Open(OpenFlags.ReadOnly);

                foreach (X509Certificate2 cert in x509Store.Certificates)
                {
                    if (cert.SubjectName.Name != null)
                    {
                        string subject = cert.SubjectName.Format(true);

                        int len = cert.SubjectName.Name.Length;

                        int index = cert.SubjectName.Name.IndexOf("CN=", 0, StringComparison.InvariantCulture);
                        if (index != -1)
                        {
                            index = index + 3;
                            if (cert.SubjectName.Name.IndexOf(",", index, StringComparison.InvariantCulture) == -1)
                            {
                                len = cert.SubjectName.Name.Length;
                            }

                            // Thumbprint is upper-case hex, so upper-casing stamp lets a setting
                            // written in lower case still match exactly.
                            if (cert.Thumbprint == stamp.ToUpper())
                            {
                                return cert;
                            }
                            else
                            {
                                x509Certificate = cert;
                            }
                        }
                    }
                }
                x509Store.Close();

                return x509Certificate;
            }
            catch (Exception ex)
            {
                // Logged without showing a message to the user; the null goes back to the
                // constructor.
                AppLogs.MessageLog(ex, string.Format("Potok.GetCertificate \n {0}", ex.Message), ELogStatus.Information, activeMessage: false);
                return null;

            }
        }



        /// <summary>
        /// Получаем имя организации по сертификату
        /// </summary>
        /// <param name="Subject"></param>
        /// <returns></returns>
        private string GetOrganization(string Subject)
        {
            // Takes the text after the first "CN=" up to the next '\r', or up to the end when
            // there is none. For example, "CN=Shop\r\nC=RU" gives start 3, Length 4 and the result
            // "Shop". A subject without "CN=" gives an empty string, and an exception gives null.
            try
            {

                List<string> l = new List<string>();
                l.Add("CN=");
                string cert = string.Empty;
                foreach (string s in l)
                {
                    if (Subject.IndexOf(s) != -1)
                    {
                        int start = Subject.IndexOf(s);

                        start = start + s.Length;

                        // The '\r' is searched for in the substring from start, so Length is
                        // already counted from start and fits Substring(start, Length) directly.
                        int Length = Subject.Substring(start).IndexOf('\r');
                        if (Length == -1)
                        {
                            Length = Subject.Length - start;
                        }

                        if (s == "CN=")
                        {
                            cert = Subject.Substring(start, Length);
                        }
                    }

                }
                return cert;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, string.Format("Potok.GetOrganization() \n {0}", ex.Message), ELogStatus.Warning, activeMessage: false);
                return null;
            }
        }

        /// <summary>
        /// Получение токена через сертификат УКЭП
        /// </summary>
        /// <returns></returns>
        private bool GetTocken()
        {
            // A token that is not blank and is still inside its 10-minute window is reused with no
            // request; in every other case the full two-step handshake runs.
            if (!string.IsNullOrWhiteSpace(tocken))
            {
                //Токен еще действует
                if (lifeTocken.AddMinutes(10) > DateTime.Now)
                {
                    return true;
                }
            }

            AppLogs.MessageLog("Получение токена...", ELogStatus.Warning);

            //Шаг 1
            string urlGetTocken_1 = string.Format(ModelsPotok.urlEdo.urlGetTocken_stamp);
            // Step 1 is a GET with the lower-cased fingerprint, which returns a string in result.
            // Step 2 POSTs that string signed as CMS, together with the same string as sessionId,
            // to the same URL. The answer carries the token and the organisation id.
            try
            {
                RestSharp.RestClient client = new RestSharp.RestClient(urlGetTocken_1);
                RestSharp.RestRequest request = new RestSharp.RestRequest();


                // These are process-wide ServicePointManager settings, so TLS 1.2 and
                // Expect100Continue also apply to every later request in the process.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                request.AddParameter("fingerprint", stamp.ToLower());
                request.AddHeader("Content-Type", "application/json");
                // A status code other than 0 counts as a refusal. A missing body or missing status
                // throws, and the catch below turns that into false.
                ModelsPotok.AuthorizationAnswerStamp answeAuthorizationStamp = JsonConvert.DeserializeObject<ModelsPotok.AuthorizationAnswerStamp>(client.Get(request).Content);

                if (answeAuthorizationStamp.status.code != 0)
                {
                    AppLogs.MessageLog(string.Format("Запрос токена невозможен \n {0}", answeAuthorizationStamp.status.message), ELogStatus.Information);
                    return false;
                }
                // sign starts as the server string and is replaced by SignString with the Base64
                // of an attached CMS message. The unsigned original is still sent as sessionId.
                string sign = answeAuthorizationStamp.result;

                SignString(ref sign);

                //Отправка запроса
                RestSharp.RestClient clientAuthorization = new RestSharp.RestClient(urlGetTocken_1);
                request = new RestSharp.RestRequest();

                var body = JsonConvert.SerializeObject(new { signature = sign, sessionId = answeAuthorizationStamp.result });

                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", body, ParameterType.RequestBody);
                var responseAuthorization = clientAuthorization.Post(request);

                ModelsPotok.AuthorizationAnswer authAnswer = JsonConvert.DeserializeObject<ModelsPotok.AuthorizationAnswer>(responseAuthorization.Content);

                if (authAnswer.status.code != 0)
                {
                    AppLogs.MessageLog(string.Format("Запрос токена невозможен \n {0}", authAnswer.status.message), ELogStatus.Information);
                    return false;
                }

                // Both values are kept for the whole instance: tocken authorises every later
                // request and idUserEdo stays public for callers.
                tocken = authAnswer.result.sessionId;
                idUserEdo = authAnswer.result.edoOrgId;

                lifeTocken = DateTime.Now.AddMinutes(-1);
                AppLogs.MessageLog(string.Format("Получен токен"), ELogStatus.Information);

                // A successful answer with a blank sessionId starts the whole handshake again.
                // Because the token is still blank, the nested call skips the freshness shortcut
                // and requests anew.
                if (string.IsNullOrWhiteSpace(tocken))
                {
                    AppLogs.MessageLog(string.Format("Предпринята повторная попытка получения токена."), ELogStatus.Information);
                    GetTocken();
                }


                return true;
            }
            catch (Exception ex)
            {
                // Network, JSON and signing failures all end here as false, and tocken keeps its
                // earlier value.
                AppLogs.MessageLog(ex, string.Format("PotokMethods.GetTocken \n {0}", ex.Message), ELogStatus.Information, activeMessage: false);
                return false;
            }
        }

        //Получить входящие документы
        #region Входящие документы

        /// <summary>
        /// Получаем список входящих документов по ID получателя
        /// </summary>
        /// <returns></returns>
        public void GetDocuments()
        {
            // Without a valid token the call returns at once and documentsJson keeps its previous
            // content.
            if (!GetTocken())
                return;

            // The return value is stored as well, so a non-200 answer leaves documentsJson equal
            // to "Error".
            documentsJson = GetDocsFlowRecipID();
        }


        /// <summary>
        /// Получаем список документов на получение
        /// </summary>
        /// <returns></returns>
        private string GetDocsFlowRecipID()
        {
            // Asks for incoming flows from the same calendar day one year back up to today, both
            // as dd.MM.yyyy. It requests 50 records per page and sends no page number.
            var clientRecipID = new RestClient(ModelsPotok.urlEdo.urlGetDocFlows);

            // In RestSharp a Timeout of -1 means the request waits with no time limit.
            clientRecipID.Timeout = -1;
            var requestRecipID = new RestRequest(Method.GET);
            requestRecipID.AddHeader("Authorization", "Token " + tocken);
            requestRecipID.AddParameter("direction", "in");
            requestRecipID.AddParameter("from", DateTime.Now.AddMonths(-12).ToString("dd.MM.yyyy"));
            requestRecipID.AddParameter("to", DateTime.Now.ToString("dd.MM.yyyy"));
            requestRecipID.AddParameter("pageRecords", 50);

            var responseRecipID = clientRecipID.Execute(requestRecipID);
            // Any status other than 200 returns the literal "Error" and leaves documentsJson
            // untouched inside this method.
            if (responseRecipID.StatusCode != HttpStatusCode.OK)
            {
                return "Error";
            }


            documentsJson = responseRecipID.Content;

            return documentsJson;
        }

        /// <summary>
        /// -Получить список видов документов
        /// </summary>
        /// <returns></returns>
        public string GetDocumentsType()
        {
            // Unlike GetDocuments, this does not call GetTocken first, so it uses whatever token
            // the instance holds. The response overwrites documentsJson.
            var clientRecipID = new RestClient(ModelsPotok.urlEdo.urlGetDocTypes);

            clientRecipID.Timeout = -1;
            var requestRecipID = new RestRequest(Method.GET);
            requestRecipID.AddHeader("Authorization", "Token " + tocken);
            requestRecipID.AddParameter("direction", "in");
            var responseRecipID = clientRecipID.Execute(requestRecipID);
            if (responseRecipID.StatusCode != HttpStatusCode.OK)
            {
                return "Error";
            }


            documentsJson = responseRecipID.Content;

            return documentsJson;
        }

        /// <summary>
        /// Получить список категорий (статусов) документов
        /// </summary>
        /// <returns></returns>
        public string GetDocumentsStatus()
        {
            // Like GetDocumentsType, it does not call GetTocken first, and it overwrites the same
            // documentsJson field.
            var clientRecipID = new RestClient(ModelsPotok.urlEdo.urlGetDocStatus);
            clientRecipID.Timeout = -1;
            var requestRecipID = new RestRequest(Method.GET);
            requestRecipID.AddHeader("Authorization", "Token " + tocken);
            requestRecipID.AddParameter("direction", "in");
            var responseRecipID = clientRecipID.Execute(requestRecipID);


            if (responseRecipID.StatusCode != HttpStatusCode.OK)
            {
                return "Error";
            }
            documentsJson = responseRecipID.Content;

            return documentsJson;
        }

        //Подписание входящего документа
        #region Подписание входящего документа

        public bool SignInDoc(ModelsPotok.Datum row)
        {
            //Какой статус выбран для этого документа
            switch (row.StatusBaseInt)
            {
                // StatusBaseInt 3 goes to approval and 5 to SigningReject. Any other value returns
                // true without a request.
                case 3:
                    return SigningApproved(row);
                //Отклонение документа
                case 5:
                    return SigningReject(row);
            }

            return true;
        }


        //Потверждение подписание
        public bool SigningApproved(ModelsPotok.Datum row, bool isFirstStep = true)
        {
            //Если есть подписание

            if (row.actions.Contains("W_BuyerTitle_Accept_Sign_Title_Iop"))
            {
                // The branch can be reached a second time only through the recursive call below.
                // If the re-read document still offers the IOP action after an IOP was sent, the
                // method stops with false and does not sign again.
                if (!isFirstStep)
                {
                    AppLogs.MessageLog("Второй раз перешло в это подписание. Такого быть не должно. Нужен доступ", ELogStatus.Warning);
                    return false;
                }
                //Подписать ИОП
                if (Accept_Sign_Title_Iop(row))
                {
                    //Проверяем подключен ли документ
                    if (GetOneDocument(row.id, out ModelsPotok.Datum currentDOc))
                    {
                        // The IOP branch runs only when isFirstStep is true, so !isFirstStep
                        // passes false. The re-read document then normally goes to the plain title
                        // branch. GetOneDocument has no catch, so its network or JSON errors
                        // propagate out of this method.
                        return SigningApproved(currentDOc, !isFirstStep);
                    }

                }
                return false;
            }
            else if (row.actions.Contains("W_BuyerTitle_Accept_Sign_Title"))
            {
                //Подписать Титул
                return Accept_Sign_Title(row);
            }

            // Reached when neither action name is present, on either pass. The document is treated
            // as handled, so the result is true.
            AppLogs.MessageLog("Нет подходящих действий для документа", ELogStatus.Warning);
            return true;
        }

        /// <summary>
        /// Получить информацию о документе по ID
        /// </summary>
        public bool GetOneDocument(int docID, out ModelsPotok.Datum row)
        {
            // Fetches one document by docId and converts the JSON result into a Datum. The result
            // is true whenever no exception is thrown, because a missing body or result throws
            // straight to the caller rather than returning false.
            string url = ModelsPotok.urlEdo.urlGetOneDoc ?? "";

            var requestRecipID = new RestRequest();
            var clientRecipID = new RestClient(url);
            clientRecipID.Timeout = -1;
            requestRecipID.AddHeader("Authorization", "Token " + tocken);
            requestRecipID.AddParameter("docId", docID);
            requestRecipID.Method = Method.GET;
            var responseRecipID = clientRecipID.Get(requestRecipID);

            ModelsPotok.ItemDocumentsPotok answer = JsonConvert.DeserializeObject<ModelsPotok.ItemDocumentsPotok>(responseRecipID.Content);

            //Получаем текущий документ
            row = (ModelsPotok.Datum)answer.result.ToObject(typeof(ModelsPotok.Datum));

            return true;
        }






        /// <summary>
        /// Подписать ИОП и Титул
        /// </summary>
        public bool Accept_Sign_Title_Iop(ModelsPotok.Datum row)
        {
            //Создание и подписание ИОП
            if (!CreateIOP(row, out ModelsPotok.IOP_Titul answerIOP))
                return false;
            // The steps run strictly in order and the first failure returns false. The IOP is
            // created, signed and sent before the title is created, so when a title step fails,
            // the IOP has already been sent.
            string signIOP = string.Empty;

            if (!Sign(answerIOP, out signIOP))
                return false;

            if (!SendIOP(signIOP, answerIOP))
                return false;

            //Создание и подписание Титула
            if (!CreateTitul(row, out ModelsPotok.IOP_Titul answerTitul))
                return false;

            string signTitul = string.Empty;

            if (!Sign(answerTitul, out signTitul))
                return false;

            if (!SendTitul(signTitul, answerTitul))
                return false;


            return true;
        }


        /// <summary>
        /// Отправляем ИОП на подтверждение
        /// </summary>
        private bool SendIOP(string signatureBase64, ModelsPotok.IOP_Titul iop)
        {
            // Sends back the uuid given by CreateIOP together with the signature over its content.
            // Success needs both HTTP 200 and a status code of 0 in the body.
            try
            {

                RestSharp.RestClient clientAuthorizationIOP = new RestSharp.RestClient(
                    string.Format(ModelsPotok.urlEdo.urlSendIOP));
                var requestSend = new RestSharp.RestRequest();

                var body = JsonConvert.SerializeObject(new { uuid = iop.uuid, signature = signatureBase64 }, Formatting.Indented);

                requestSend.AddHeader("Content-Type", "application/json");
                requestSend.AddHeader("Authorization", "Token " + tocken);
                requestSend.AddParameter("application/json", body, ParameterType.RequestBody);
                var responseAuthorizationIOP = clientAuthorizationIOP.Post(requestSend);


                if (responseAuthorizationIOP.StatusCode != HttpStatusCode.OK)
                {

                    AppLogs.MessageLog(string.Format("Полученный ответ {0}, {1}",
                        responseAuthorizationIOP.StatusCode, responseAuthorizationIOP.Content), ELogStatus.Warning);

                    return false;
                }


                // A 200 answer can still report failure in status.code, so the body is checked as
                // well.
                ModelsPotok.ItemDocumentsPotok answeStatus = JsonConvert.DeserializeObject<ModelsPotok.ItemDocumentsPotok>(responseAuthorizationIOP.Content);

                if (answeStatus.status.code != 0)
                {
                    AppLogs.MessageLog(string.Format("Ошибка отправки ИОП \n {0}", answeStatus.status.message), ELogStatus.Information);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {

                AppLogs.MessageLog(ex, string.Format("PotokMethods.SendIOP \n {0}", ex.Message), ELogStatus.Information, activeMessage: false);
                return false;
            }
        }

        /// <summary>
        /// Отправляем Титул 
        /// </summary>
        private bool SendTitul(string signatureBase64, ModelsPotok.IOP_Titul titul)
        {
            // Same rules as SendIOP: the uuid from CreateTitul, HTTP 200 and a status code of 0.
            try
            {

                RestSharp.RestClient clientAuthorizationTitul = new RestSharp.RestClient(
                    string.Format(ModelsPotok.urlEdo.urlSendTitul));
                var requestSendTit = new RestSharp.RestRequest();
                var bodyTit = JsonConvert.SerializeObject(new { uuid = titul.uuid, signature = signatureBase64 }, Formatting.Indented);

                requestSendTit.AddHeader("Content-Type", "application/json");
                requestSendTit.AddHeader("Authorization", "Token " + tocken);
                requestSendTit.AddParameter("application/json", bodyTit, ParameterType.RequestBody);

                var responseAuthorizationTitul = clientAuthorizationTitul.Post(requestSendTit);


                if (responseAuthorizationTitul.StatusCode != HttpStatusCode.OK)
                {
                    AppLogs.MessageLog(string.Format("Полученный ответ {0}, {1}",
                        responseAuthorizationTitul.StatusCode, responseAuthorizationTitul.Content), ELogStatus.Warning);
                    return false;
                }


                ModelsPotok.ItemDocumentsPotok answeStatus = JsonConvert.DeserializeObject<ModelsPotok.ItemDocumentsPotok>(responseAuthorizationTitul.Content);


                if (answeStatus.status.code != 0)
                {
                    AppLogs.MessageLog(string.Format("Ошибка отправки Титула покупателя \n {0}", answeStatus.status.message), ELogStatus.Information);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {

                AppLogs.MessageLog(ex, string.Format("PotokMethods.SendTitul \n {0}", ex.Message), ELogStatus.Information, activeMessage: false);
                return false;
            }
        }

        /// <summary>
        /// Подписываем документ
        /// </summary>
        private bool Sign(ModelsPotok.IOP_Titul iop, out string signatureBase64)
        {

            // The Base64 text itself is signed: SignString UTF-8-encodes the string's characters
            // rather than decoding them. Exceptions from signing, such as a missing private key,
            // come back here as false.
            signatureBase64 = string.Empty;
            try
            {
                signatureBase64 = iop.contentBase64;
                return SignString(ref signatureBase64);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(string.Format("PotokMethods.Sign \n {0}", ex.Message), ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Подписать строку
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool SignString(ref string str)
        {
            // detached is false, so the encoded CMS message carries the signed bytes inside it.
            // For "abc" the content is the three bytes 0x61 0x62 0x63. The result replaces str as
            // Base64.
            SignedCms cms = new SignedCms(
                new ContentInfo(Encoding.UTF8.GetBytes(str)), false);


            // The signer is identified by issuer and serial number, and the private key of
            // x509Certificate2 is used. The method returns true only when ComputeSignature does
            // not throw.
            CmsSigner cmsSigner = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, x509Certificate2);

            cms.ComputeSignature(cmsSigner);

            str = Convert.ToBase64String(cms.Encode());
            return true;
        }

        /// <summary>
        /// Создаем ИОП
        /// </summary>
        /// <param name="row">Текущий документ (Счет фактура)</param>
        /// <param name="iop">Формализовнные данные для подписи</param>
        /// <returns></returns>
        private bool CreateIOP(ModelsPotok.Datum row, out ModelsPotok.IOP_Titul iop)
        {
            // POSTs the document id and the lower-cased thumbprint, then turns result into an
            // IOP_Titul whose uuid and contentBase64 feed Sign and SendIOP. A non-zero status logs
            // both the message and the raw body.
            iop = null;
            try
            {

                RestSharp.RestClient clientAuthorizationIOP = new RestSharp.RestClient(
                    string.Format(ModelsPotok.urlEdo.urlCreateIOP));
                var requestSend = new RestSharp.RestRequest();
                var body = JsonConvert.SerializeObject(new { sediDocId = row.id, signatureCertThumbprint = stamp.ToLower() }, Formatting.Indented);

                requestSend.AddHeader("Content-Type", "application/json");
                requestSend.AddHeader("Authorization", "Token " + tocken);
                requestSend.AddParameter("application/json", body, ParameterType.RequestBody);
                var responseAuthorizationIOP = clientAuthorizationIOP.Post(requestSend);

                ModelsPotok.ItemDocumentsPotok answeStatus = JsonConvert.DeserializeObject<ModelsPotok.ItemDocumentsPotok>(responseAuthorizationIOP.Content);

                if (answeStatus.status.code != 0)
                {
                    AppLogs.MessageLog(string.Format("Ошибка в создании ИОП \n {0}", answeStatus.status.message), ELogStatus.Information);
                    AppLogs.MessageLog(responseAuthorizationIOP.Content, ELogStatus.Warning);
                    return false;
                }

                ModelsPotok.ItemDocumentsPotok answer = JsonConvert.DeserializeObject<ModelsPotok.ItemDocumentsPotok>(responseAuthorizationIOP.Content);

                iop = (ModelsPotok.IOP_Titul)answer.result.ToObject(typeof(ModelsPotok.IOP_Titul));

                // A result that converts to null gives false, so Sign never gets a null object
                // from this path.
                if (iop == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {

                AppLogs.MessageLog(ex, string.Format("PotokMethods.CreateIOP \n {0}", ex.Message), ELogStatus.Information, activeMessage: false);
                return false;
            }
        }

        /// <summary>
        /// Создаем Титул
        /// </summary>
        /// <param name="row">Та же самая Счет Фактура</param>
        /// <param name="titul">Формализованный титул</param>
        /// <returns></returns>
        private bool CreateTitul(ModelsPotok.Datum row, out ModelsPotok.IOP_Titul titul)
        {
            // Builds the title request from the same document. sediDocId and parsedDocumentId both
            // carry row.id, and the thumbprint is sent twice, lower-cased each time.
            titul = null;
            try
            {
                RestSharp.RestClient clientAuthorizationTitul = new RestSharp.RestClient(
                    string.Format(ModelsPotok.urlEdo.urlCreateTitul));

                var requestTitul = new RestSharp.RestRequest();
                int typeXmlFinalDocBuyer = 0;

                //Выбор пакета
                switch (row.docTypeId)
                {
                    case 8:
                        typeXmlFinalDocBuyer = 11; break;
                    case 12:
                    case 31:
                        typeXmlFinalDocBuyer = 13; break;
                    default:
                        typeXmlFinalDocBuyer = 11; break;
                }

                var bodyTitul = JsonConvert.SerializeObject(new
                {
                    document = new { sediDocId = row.id, signatureCertThumbprint = stamp.ToLower() },
                    buyerTitle = new
                    {
                        documentBodyContentTypeId = typeXmlFinalDocBuyer, //Идентификатор формата файла/интегрированной структуры
                        //Текущий отпечаток сертификата электронного подписанта
                        signatureCertThumbprint = stamp.ToLower(),
                        parsedDocumentId = row.id,
                        additionalReceiptInformation = "Принято без замечаний", //Дополнительные сведения об операции/документе/замечаниях
                        changesDate = DateTime.Now.ToString("dd.MM.yyyy")
                    }
                }, Formatting.Indented);


                requestTitul.AddHeader("Content-Type", "application/json");
                requestTitul.AddHeader("Authorization", "Token " + tocken);
                requestTitul.AddParameter("application/json", bodyTitul, ParameterType.RequestBody);
                var ResponseAuthorizationTitul = clientAuthorizationTitul.Post(requestTitul);

                // Only status.code is checked, not the HTTP status, so a non-JSON error body
                // throws and the catch returns false.
                ModelsPotok.ItemDocumentsPotok answeStatus = JsonConvert.DeserializeObject<ModelsPotok.ItemDocumentsPotok>(ResponseAuthorizationTitul.Content);

                if (answeStatus.status.code != 0)
                {
                    AppLogs.MessageLog(string.Format("Ошибка в создании Титула покупателя \n {0}", answeStatus.status.message), ELogStatus.Information);
                    return false;
                }


                ModelsPotok.ItemDocumentsPotok answer = JsonConvert.DeserializeObject<ModelsPotok.ItemDocumentsPotok>(ResponseAuthorizationTitul.Content);

                titul = (ModelsPotok.IOP_Titul)answer.result.ToObject(typeof(ModelsPotok.IOP_Titul));

                if (titul == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {

                AppLogs.MessageLog(ex, string.Format("PotokMethods.CreateTitul \n {0}", ex.Message), ELogStatus.Information, activeMessage: false);
                return false;
            }
        }


        /// <summary>
        /// Подписать Титул
        /// </summary>
        /// <returns></returns>
        public bool Accept_Sign_Title(ModelsPotok.Datum row)
        {
            //Создание и подписание Титула
            if (!CreateTitul(row, out ModelsPotok.IOP_Titul answerTitul))
                return false;

            // The same create, sign, send chain as the second half of Accept_Sign_Title_Iop, with
            // no IOP step before it.
            string signTitul = string.Empty;
            if (!Sign(answerTitul, out signTitul))
                return false;
            if (!SendTitul(signTitul, answerTitul))
                return false;

            return true;
        }

        /// <summary>
        /// Отклонение документа
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public bool SigningReject(ModelsPotok.Datum row)
        {


            return true;
        }
        #endregion
        #endregion

        //Получить контент входящего документа
        #region Получить документ по id
        public void GetContentDoc(int idDoc, bool isPDF, bool isUnFormal)
        {
            // The previous document's content is cleared first, so a request that fails leaves
            // none for callers to take.
            documentContent = string.Empty;
            documentContentByte = null;
            documentContentType = string.Empty;
            // A token failure returns with the three fields already cleared.
            if (!GetTocken())
                return;
            // An int's text is never blank, so only an id of 0 stops the call here, again with the
            // fields cleared.
            if (idDoc == 0 || string.IsNullOrWhiteSpace(idDoc.ToString()))
            {
                return;
            }



            string url = string.Empty;
            try
            {

                var requestRecipID = new RestRequest();


                // The XML path asks for application/xml with downloadType CURRENT. The PDF path
                // sets the accept header only when isUnFormal is false, and isUnFormal has no
                // effect when isPDF is false.
                if (!isPDF)
                {
                    url = ModelsPotok.urlEdo.urlGetDoc ?? "";
                    requestRecipID.AddHeader("accept", "application/xml");
                    requestRecipID.AddParameter("downloadType", "CURRENT");
                }
                else
                {
                    url = ModelsPotok.urlEdo.urlGetDocPDF ?? "";
                    if (!isUnFormal)
                    {
                        requestRecipID.AddHeader("accept", "application/pdf");
                    }
                }



                var clientRecipID = new RestClient(url);
                clientRecipID.Timeout = -1;
                requestRecipID.AddHeader("Authorization", "Token " + tocken);
                requestRecipID.AddParameter("docId", idDoc);
                requestRecipID.Method = Method.GET;

                var responseRecipID = clientRecipID.Get(requestRecipID);

                // A null ContentType makes this throw before the status check, and the catch then
                // leaves the fields empty.
                var contentType = responseRecipID.ContentType.GetType();

                var win1251 = Encoding.GetEncoding("windows-1251");



                // Non-200 answers are logged with their body, and the fields stay empty.
                if (responseRecipID.StatusCode != HttpStatusCode.OK)
                {
                    AppLogs.MessageLog(string.Format("Полученный ответ {0}, {1}",
                        responseRecipID.StatusCode, responseRecipID.Content), ELogStatus.Warning);

                    documentContent = string.Empty;
                    documentContentByte = null;
                    documentContentType = string.Empty;
                    return;
                }

                // The raw bytes are always decoded as windows-1251 text, whatever the content
                // type, so PDF bytes also turn into a string. Callers needing the exact file use
                // documentContentByte.
                var resultConvert = win1251.GetString(responseRecipID.RawBytes);

                documentContent = resultConvert;
                documentContentByte = responseRecipID.RawBytes;
                // The content type is stored as the response reported it, so callers can tell XML
                // from PDF.
                documentContentType = responseRecipID.ContentType;

            }
            catch (Exception ex)
            {
                // Any exception is logged with no rethrow. Since the fields are assigned only
                // after decoding succeeds, they stay cleared.
                AppLogs.MessageLog(string.Format("GetFormalDoc() \n {0}", ex.Message), ELogStatus.Information);
                return;
            }
        }
        #endregion


    }
}
