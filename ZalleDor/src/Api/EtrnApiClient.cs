/*
 * Wraps calls to a REST API. Each public method picks an HTTP verb and a URL from UrlEpd, plus an
 * optional body or Accept header, and sends them through the private Execute to
 * EpdRestClient.Execute with the auth service held for the client's lifetime. GetEtrn and
 * ListEtrns then build a typed result: they copy the raw result's status fields and deserialize
 * its text with Newtonsoft.Json. The other methods return the raw result unchanged. A JSON parse
 * error comes back in the result, with Ok false and an Error text, rather than as an exception.
 */
using System;
using System.Net;
using ZalleDor.Models;
using Newtonsoft.Json;
using RestSharp;

namespace ZalleDor.Api
{
    /// <summary>Клиент API ЭТрН 2.0.</summary>
    public class EtrnApiClient
    {
        private readonly EpdAuthService _auth;

        public EtrnApiClient(EpdAuthService auth)
        {
            // A null auth service is refused here, so every later call can hand _auth on without
            // checking it.
            _auth = auth ?? throw new ArgumentNullException(nameof(auth));
        }

        public EpdAuthService Auth => _auth;

        public EpdApiResult<EtrnInfo> GetEtrn(long etrnId)
        {
            // If the call succeeds with a blank body, Ok stays true while Data stays at its
            // default.
            return MapJson<EtrnInfo>(Execute(Method.GET, UrlEpd.Etrn(etrnId), accept: "application/json"));
        }

        public EpdApiResult<System.Collections.Generic.List<EtrnInfo>> ListEtrns(long subscriberId, int number = -20)
        {
            // If a successful body is the JSON literal null, MapJsonList turns it into an empty
            // list, so Data is not null.
            return MapJsonList<EtrnInfo>(Execute(Method.GET, UrlEpd.EtrnsBySubscriber(subscriberId, number),
                accept: "application/json"));
        }

        public EpdApiResult GetDocuments(long etrnId)
        {
            return Execute(Method.GET, UrlEpd.EtrnDocuments(etrnId), accept: "application/json");
        }

        public EpdApiResult GetActions(long etrnId)
        {
            return Execute(Method.GET, UrlEpd.EtrnActions(etrnId), accept: "application/json");
        }

        public EpdApiResult GetUsersMe()
        {
            return Execute(Method.GET, UrlEpd.UsersMe, accept: "application/json");
        }

        public EpdApiResult CreateEtrnJson(string jsonBody)
        {
            // The JSON text is sent exactly as given; this class does not check it.
            return Execute(Method.POST, UrlEpd.Etrns, body: jsonBody,
                contentType: "application/json;charset=UTF-8");
        }

        public EpdApiResult PutDocumentJson(long etrnId, string type, string jsonBody)
        {
            return Execute(Method.PUT, UrlEpd.EtrnDocument(etrnId, type), body: jsonBody,
                contentType: "application/json;charset=UTF-8");
        }

        public EpdApiResult PutSignature(long etrnId, string type, byte[] cmsSignature)
        {
            // A null or empty signature is rejected before any request, as a failed result with
            // status code 0.
            if (cmsSignature == null || cmsSignature.Length == 0)
            {
                return EpdApiResult.Fail("Пустая подпись.", null, (HttpStatusCode)0);
            }

            return Execute(Method.PUT, UrlEpd.EtrnSignature(etrnId, type), binaryBody: cmsSignature,
                contentType: "application/octet-stream");
        }

        public EpdApiResult DeleteDraft(long etrnId)
        {
            // No Accept header is passed, unlike the GET methods.
            return Execute(Method.DELETE, UrlEpd.Etrn(etrnId));
        }

        public EpdApiResult GetDocumentContent(long documentId, string accept = "application/json")
        {
            // Callers may ask for a type other than JSON; the reply stays as raw text in the
            // result's Content.
            return Execute(Method.GET, UrlEpd.DocumentContent(documentId), accept: accept);
        }

        private EpdApiResult Execute(Method method, string url, string body = null,
            byte[] binaryBody = null, string contentType = null, string accept = null)
        {
            // The last two arguments are the same for every request this class sends.
            return EpdRestClient.Execute(_auth, method, url, body, binaryBody, contentType, accept,
                true, null);
        }

        private static EpdApiResult<T> MapJson<T>(EpdApiResult raw)
        {
            // The metadata is copied first, so the early return below still carries the status,
            // URL and error of the raw call.
            var m = CopyMeta<T>(raw);
            // A failed call or blank content skips parsing, so Data stays default(T).
            if (!raw.Ok || string.IsNullOrWhiteSpace(raw.Content))
            {
                return m;
            }

            try
            {
                m.Data = JsonConvert.DeserializeObject<T>(raw.Content);
            }
            catch (Exception ex)
            {
                // A parse failure sets Ok to false even after a successful HTTP status; StatusCode
                // and Content are kept for diagnosis.
                m.Ok = false;
                m.Error = "Ошибка разбора JSON: " + ex.Message;
            }

            return m;
        }

        private static EpdApiResult<System.Collections.Generic.List<T>> MapJsonList<T>(EpdApiResult raw)
        {
            var m = CopyMeta<System.Collections.Generic.List<T>>(raw);
            if (!raw.Ok || string.IsNullOrWhiteSpace(raw.Content))
            {
                return m;
            }

            try
            {
                // The ?? is needed because DeserializeObject returns null for a body that is just
                // "null".
                m.Data = JsonConvert.DeserializeObject<System.Collections.Generic.List<T>>(raw.Content)
                    ?? new System.Collections.Generic.List<T>();
            }
            catch (Exception ex)
            {
                m.Ok = false;
                m.Error = "Ошибка разбора JSON списка: " + ex.Message;
            }

            return m;
        }

        /// <summary>
        /// Content is copied as well, so a typed result still holds the raw response text next to
        /// Data.
        /// </summary>
        private static EpdApiResult<T> CopyMeta<T>(EpdApiResult raw)
        {
            return new EpdApiResult<T>
            {
                Ok = raw.Ok,
                StatusCode = raw.StatusCode,
                Content = raw.Content,
                Error = raw.Error,
                UsedUrl = raw.UsedUrl
            };
        }
    }
}
