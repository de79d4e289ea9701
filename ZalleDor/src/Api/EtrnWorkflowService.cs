/*
 * Moves an ЭТрН between local storage in EDOFiles/UNO and the platform. The T1 form is built into
 * JSON, saved locally, then created or updated on the platform and signed. The later titles T2, T3
 * and T4 are put as drafts and signed against an ЭТрН that already has a platform id. Public
 * methods return an EpdApiResult, stop at the first failing step and call _auth.EnsureToken before
 * platform requests. Platform replies are loosely shaped JSON lists, parsed to find title
 * documents, available actions and the created id. The subscriber identity is cached in the
 * instance, and LoadMergedList joins local records and the platform list into one sorted table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using LormeVan.BusinesLogic;
using ZalleDor.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalleDor.Api
{
    public class EtrnWorkflowService
    {
        /// <summary>
        /// ResolveIdentity sets this to the subscriber lookup error when the first lookup gives no
        /// usable identity. LoadMergedList fills it with a fallback message or clears it to null,
        /// and returns it in Content when no subscriber id is found.
        /// </summary>
        public string LastSubscriberResolveError { get; private set; }

        /// <summary>
        /// One auth service, passed to both API clients in the constructor.
        /// </summary>
        readonly EpdAuthService _auth;
        readonly EtrnApiClient _api;
        readonly EdoSubscriberClient _edoSubscribers;

        /// <summary>
        /// Holds the last positive subscriber id that ResolveIdentity wrote.
        /// </summary>
        long? _cachedSubscriberId;
        /// <summary>
        /// Cached for the life of the instance. Once it has a positive Id or a non-blank Gid,
        /// ResolveIdentity returns it without making new requests.
        /// </summary>
        EdoSubscriberIdentity _cachedIdentity;

        /// <summary>
        /// Exposes the same instance the two clients were built with.
        /// </summary>
        public EpdAuthService Auth { get { return _auth; } }

        /// <summary>
        /// A new auth service is created when none is passed. Either way it exists before the two
        /// clients are built, so both receive it.
        /// </summary>
        public EtrnWorkflowService(EpdAuthService auth = null)
        {
            _auth = auth ?? new EpdAuthService();
            _api = new EtrnApiClient(_auth);
            _edoSubscribers = new EdoSubscriberClient(_auth);
        }

        #region Локальное сохранение

        /// <summary>
        /// Writes the T1 form into the document and stores it in EDOFiles without checking required
        /// fields. A null doc or form fails before anything changes. The JSON is built first, then
        /// Form, Number and the JSON content are copied onto doc.
        /// </summary>
        public EpdApiResult SaveLocal(EtrnOutDoc doc, EtrnT1FormData form)
        {
            if (doc == null)
                return EpdApiResult.Fail("Нет документа.");
            if (form == null)
                return EpdApiResult.Fail("Нет данных формы.");

            var json = EtrnT1JsonBuilder.Build(form);
            doc.Form = form;
            doc.Number = form.Number;
            doc.SetJsonContent(json);
            // Status 1 marks a locally saved record. Higher statuses set by platform steps are
            // kept: 2 after create or update, 3 after T1 signing.
            if (doc.Status < 1)
                doc.Status = 1;

            // A positive ID means the row already exists and is updated; zero or a negative ID
            // means it is inserted.
            bool ok = doc.ID > 0 ? doc.Update() : doc.Insert();
            if (!ok)
                return EpdApiResult.Fail("Не удалось сохранить ЭТрН в EDOFiles.");

            return EpdApiResult.Success("Сохранено локально, id=" + doc.ID + ", DocNumber=" + doc.DocNumber, "EDOFiles", HttpStatusCode.OK);
        }

        /// <summary>Проверка обязательных полей, затем сохранение в UNO.</summary>
        EpdApiResult SaveLocalReady(EtrnOutDoc doc, EtrnT1FormData form)
        {
            // Validation runs before any field is copied into doc, so a form missing required
            // fields leaves both the document and the database unchanged.
            var validationError = EtrnT1JsonBuilder.ValidateRequired(form);
            if (validationError != null)
                return EpdApiResult.Fail(validationError);
            return SaveLocal(doc, form);
        }

        /// <summary>Черновик в UNO; если заполнены все обязательные поля — также в платформу.</summary>
        public EpdApiResult SaveDraftSmart(EtrnOutDoc doc, EtrnT1FormData form)
        {
            // Saved locally before required fields are checked, so an incomplete draft is still
            // stored in UNO.
            var local = SaveLocal(doc, form);
            if (!local.Ok)
                return local;

            // Missing required fields are not an error here. The result is Success with the
            // validation text appended, and the platform is not contacted.
            var validationError = EtrnT1JsonBuilder.ValidateRequired(form);
            if (validationError != null)
                return EpdApiResult.Success(
                    "Сохранено в UNO (DocNumber " + doc.DocNumber + ")." + Environment.NewLine +
                    "На платформу не отправлено — заполните обязательные поля:" + Environment.NewLine + validationError,
                    "EDOFiles", HttpStatusCode.OK);

            // SaveDraftOnPlatform validates and saves locally a second time before it creates or
            // updates on the platform.
            var platform = SaveDraftOnPlatform(doc, form);
            // A platform failure returns Fail even though the local save succeeded. The message
            // says so and keeps the platform URL and status code.
            if (!platform.Ok)
                return EpdApiResult.Fail("Сохранено в UNO, но на платформе ошибка:" + Environment.NewLine + (platform.Error ?? "неизвестно"),
                    platform.UsedUrl, platform.StatusCode);

            // A dash is shown when the document has no platform id.
            var platformId = doc.PlatformEtrnId.HasValue ? doc.PlatformEtrnId.Value.ToString() : "—";
            return EpdApiResult.Success("Черновик сохранён в UNO и на платформе." + Environment.NewLine + "ID на платформе: " + platformId,
                platform.UsedUrl, platform.StatusCode);
        }

        #endregion

        #region Workflow

        /// <summary>
        /// Pushes the T1 draft after validation and a local save. With an existing platform id, the
        /// stored JSON replaces the T1 document by PUT and the status is raised to 2. Without one,
        /// CreateOnPlatform creates the ЭТрН and records its id.
        /// </summary>
        public EpdApiResult SaveDraftOnPlatform(EtrnOutDoc doc, EtrnT1FormData form)
        {
            var local = SaveLocalReady(doc, form);
            if (!local.Ok)
                return local;

            var auth = _auth.EnsureToken(false);
            if (!auth.Ok)
                return auth;

            // Uses the JSON that SaveLocal has just stored, rather than building it again.
            var json = doc.GetJsonContent();
            if (doc.PlatformEtrnId.HasValue)
            {
                var put = _api.PutDocumentJson(doc.PlatformEtrnId.Value, "1110339v5.01", json);
                if (!put.Ok)
                    return put;
                // Update runs only when the status actually changes.
                if (doc.Status < 2)
                {
                    doc.Status = 2;
                    doc.Update();
                }
                return EpdApiResult.Success("Черновик обновлён на платформе, id=" + doc.PlatformEtrnId, put.UsedUrl, put.StatusCode);
            }

            return CreateOnPlatform(doc);
        }

        /// <summary>
        /// Creates the ЭТрН from the T1 JSON and links the returned id to the local record. When
        /// doc.Form is set, it is validated again and the JSON and Number are rebuilt from it, so
        /// the posted JSON matches the current form. These changes are stored by the Update after
        /// creation.
        /// </summary>
        public EpdApiResult CreateOnPlatform(EtrnOutDoc doc)
        {
            if (doc == null)
                return EpdApiResult.Fail("Нет документа.");

            if (doc.Form != null)
            {
                var validationError = EtrnT1JsonBuilder.ValidateRequired(doc.Form);
                if (validationError != null)
                    return EpdApiResult.Fail(validationError);
                doc.SetJsonContent(EtrnT1JsonBuilder.Build(doc.Form));
                doc.Number = doc.Form.Number;
            }

            var json = doc.GetJsonContent();
            // Without a form, the JSON stored earlier on the document is the only source.
            if (string.IsNullOrWhiteSpace(json))
                return EpdApiResult.Fail("Нет содержимого T1. Сначала сохраните документ.");

            var auth = _auth.EnsureToken(false);
            if (!auth.Ok)
                return auth;

            var create = _api.CreateEtrnJson(json);
            if (!create.Ok)
                return create;

            long id;
            // Example: a response body of 4711 or {"id":"4711"} yields id 4711. Any other reply
            // fails, although the ЭТрН already exists on the platform.
            if (!TryParseEtrnId(create.Content, out id))
                return EpdApiResult.Fail("Создано, но не удалось разобрать id ЭТрН из ответа:\n" + create.Content, create.UsedUrl, create.StatusCode);

            // The id and status 2 are saved together. If Update fails, the platform holds an ЭТрН
            // that no local record references, and the error message reports its id.
            doc.PlatformEtrnId = id;
            doc.Status = 2;
            if (!doc.Update())
                return EpdApiResult.Fail("ЭТрН создана на платформе (id=" + id + "), но локальная запись не обновилась.");

            return EpdApiResult.Success(create.Content, create.UsedUrl, create.StatusCode);
        }

        /// <summary>
        /// Signs T1 after making sure the platform holds the current content. The form is validated
        /// and saved. The ЭТрН is created if it has no platform id; otherwise its T1 JSON is
        /// replaced by PUT. SignT1 then signs the stored JSON.
        /// </summary>
        public EpdApiResult SignOnPlatform(EtrnOutDoc doc, EtrnT1FormData form)
        {
            var local = SaveLocalReady(doc, form);
            if (!local.Ok)
                return local;

            if (!doc.PlatformEtrnId.HasValue)
            {
                var create = CreateOnPlatform(doc);
                if (!create.Ok)
                    return create;
            }
            else if (doc.Form != null)
            {
                // doc.Form was set by the local save above, so an existing platform document gets
                // the fresh JSON before signing.
                var put = _api.PutDocumentJson(doc.PlatformEtrnId.Value, "1110339v5.01", doc.GetJsonContent());
                if (!put.Ok)
                    return put;
            }

            return SignT1(doc);
        }

        /// <summary>Сохранить титул T3 как черновик на платформе (PUT документ по ЭТрН).</summary>
        public EpdApiResult SaveDraftT3OnPlatform(EtrnOutDoc doc, EtrnT3FormData form)
        {
            // The T3 JSON is built from the T3 form together with doc.Form, which holds the T1
            // form data. The posted JSON is discarded because nothing is signed here.
            string json;
            return PutTitleDraft(doc, form, "1110341v5.01", "T3",
                f => EtrnT3JsonBuilder.ValidateRequired(f),
                f => EtrnT3JsonBuilder.Build(f, doc.Form),
                out json);
        }

        /// <summary>Подписать T3 (отдельная подпись после создания ЭТрН на платформе).</summary>
        public EpdApiResult SignT3OnPlatform(EtrnOutDoc doc, EtrnT3FormData form)
        {
            string json;
            // The draft is put first, so the JSON the platform holds is the same JSON that
            // SignTitle receives as its fallback signing source.
            var put = PutTitleDraft(doc, form, "1110341v5.01", "T3",
                f => EtrnT3JsonBuilder.ValidateRequired(f),
                f => EtrnT3JsonBuilder.Build(f, doc.Form),
                out json);
            if (!put.Ok)
                return put;
            return SignTitle(doc, "1110341v5.01", json, "T3");
        }

        /// <summary>Сохранить титул T2 как черновик на платформе (PUT документ по ЭТрН).</summary>
        public EpdApiResult SaveDraftT2OnPlatform(EtrnOutDoc doc, EtrnCarrierTitleFormData form)
        {
            // As with T3, the T2 JSON combines the carrier form with the T1 form in doc.Form.
            string json;
            return PutTitleDraft(doc, form, "1110340v5.01", "T2",
                f => EtrnCarrierTitleJson.ValidateRequired(f, "T2"),
                f => EtrnCarrierTitleJson.BuildT2(f, doc.Form),
                out json);
        }

        /// <summary>Подписать T2 (отдельная подпись).</summary>
        public EpdApiResult SignT2OnPlatform(EtrnOutDoc doc, EtrnCarrierTitleFormData form)
        {
            string json;
            // Puts the T2 draft first, then signs; the PUT result is returned if it fails.
            var put = PutTitleDraft(doc, form, "1110340v5.01", "T2",
                f => EtrnCarrierTitleJson.ValidateRequired(f, "T2"),
                f => EtrnCarrierTitleJson.BuildT2(f, doc.Form),
                out json);
            if (!put.Ok)
                return put;
            return SignTitle(doc, "1110340v5.01", json, "T2");
        }

        /// <summary>Сохранить титул T4 как черновик на платформе.</summary>
        public EpdApiResult SaveDraftT4OnPlatform(EtrnOutDoc doc, EtrnCarrierTitleFormData form)
        {
            string json;
            // As with T2, but it uses the T4 builder and T4 validation rules.
            return PutTitleDraft(doc, form, "1110342v5.01", "T4",
                f => EtrnCarrierTitleJson.ValidateRequired(f, "T4"),
                f => EtrnCarrierTitleJson.BuildT4(f, doc.Form),
                out json);
        }

        /// <summary>Подписать T4 (отдельная подпись после создания ЭТрН).</summary>
        public EpdApiResult SignT4OnPlatform(EtrnOutDoc doc, EtrnCarrierTitleFormData form)
        {
            string json;
            // Puts the T4 draft first, then signs; the PUT result is returned if it fails.
            var put = PutTitleDraft(doc, form, "1110342v5.01", "T4",
                f => EtrnCarrierTitleJson.ValidateRequired(f, "T4"),
                f => EtrnCarrierTitleJson.BuildT4(f, doc.Form),
                out json);
            if (!put.Ok)
                return put;
            return SignTitle(doc, "1110342v5.01", json, "T4");
        }

        /// <summary>
        /// Shared PUT path for titles T2, T3 and T4. Checks run in order: document, form, platform
        /// id, title validation, token. Only then is the JSON built and sent under titleType.
        /// jsonPosted stays null on every failure before the build. After a failed PUT it still
        /// holds the JSON that was sent.
        /// </summary>
        EpdApiResult PutTitleDraft<TForm>(EtrnOutDoc doc, TForm form, string titleType, string titleLabel,
            Func<TForm, string> validate, Func<TForm, string> build, out string jsonPosted)
        {
            jsonPosted = null;
            if (doc == null)
                return EpdApiResult.Fail("Нет документа.");
            if (form == null)
                return EpdApiResult.Fail("Нет данных формы " + titleLabel + ".");
            if (!doc.PlatformEtrnId.HasValue)
                return EpdApiResult.Fail(titleLabel + " только для ЭТрН на платформе.");

            var validationError = validate(form);
            if (validationError != null)
                return EpdApiResult.Fail(validationError);

            var auth = _auth.EnsureToken(false);
            if (!auth.Ok)
                return auth;

            jsonPosted = build(form);
            var put = _api.PutDocumentJson(doc.PlatformEtrnId.Value, titleType, jsonPosted);
            if (!put.Ok)
                return put;

            return EpdApiResult.Success("Черновик " + titleLabel + " сохранён на платформе (id=" + doc.PlatformEtrnId + ").", put.UsedUrl, put.StatusCode);
        }

        /// <summary>Какой титул перевозчика заполнять следующим: T2, если его нет; T4, если есть T3 и нет T4.</summary>
        public EpdApiResult<string> ResolveCarrierNextTitle(long etrnId)
        {
            // Errors are copied into the generic result. A token failure carries no status code.
            var auth = _auth.EnsureToken(false);
            if (!auth.Ok)
                return new EpdApiResult<string> { Ok = false, Error = auth.Error, UsedUrl = auth.UsedUrl };

            var docs = _api.GetDocuments(etrnId);
            if (!docs.Ok)
                return new EpdApiResult<string>
                {
                    Ok = false,
                    Error = docs.Error,
                    UsedUrl = docs.UsedUrl,
                    StatusCode = docs.StatusCode,
                    Content = docs.Content
                };

            // Each title is checked by its KND code in the document list. A list with T1, T2 and
            // T3 gives the T4 type, and a list with only T1 gives the T2 type. With T2 but no T3,
            // or with T4 already present, next stays null.
            bool hasT2 = HasTitle(docs.Content, "1110340");
            bool hasT3 = HasTitle(docs.Content, "1110341");
            bool hasT4 = HasTitle(docs.Content, "1110342");
            // Ok with null Data means there is no carrier title to fill now.
            string next = null;
            if (!hasT2)
                next = "1110340v5.01";
            else if (hasT3 && !hasT4)
                next = "1110342v5.01";

            return new EpdApiResult<string>
            {
                Ok = true,
                Data = next,
                UsedUrl = docs.UsedUrl,
                StatusCode = docs.StatusCode,
                Content = docs.Content
            };
        }

        /// <summary>
        /// Reports whether the document list holds a title with the given KND. The list may be a
        /// bare array, an object with a documents, items or content array, or a single object with
        /// an id wrapped as one item. An item matches on an exact knd, or on a type, documentType
        /// or titleType containing the code, ignoring case; type "1110340v5.01" matches "1110340".
        /// Invalid JSON or a root that cannot be indexed ends in the catch and gives false.
        /// </summary>
        static bool HasTitle(string documentsJson, string knd)
        {
            if (string.IsNullOrWhiteSpace(documentsJson) || string.IsNullOrWhiteSpace(knd))
                return false;
            try
            {
                var root = JToken.Parse(documentsJson);
                JArray list = root as JArray
                    ?? root["documents"] as JArray
                    ?? root["items"] as JArray
                    ?? root["content"] as JArray;
                if (list == null && root.Type == JTokenType.Object && root["id"] != null)
                    list = new JArray(root);
                if (list == null)
                    return false;

                foreach (var item in list)
                {
                    if (item == null)
                        continue;
                    var itemKnd = (item["knd"] ?? (JToken)"").ToString();
                    var type = (item["type"] ?? item["documentType"] ?? item["titleType"] ?? (JToken)"").ToString();
                    if (itemKnd == knd || type.IndexOf(knd, StringComparison.OrdinalIgnoreCase) >= 0)
                        return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Signs the T1 title of an ЭТрН that already exists on the platform. If no JSON is stored
        /// but a form is present, the JSON is rebuilt from the form and saved before signing.
        /// </summary>
        public EpdApiResult SignT1(EtrnOutDoc doc)
        {
            if (doc == null)
                return EpdApiResult.Fail("Нет документа.");
            if (!doc.PlatformEtrnId.HasValue)
                return EpdApiResult.Fail("Сначала создайте ЭТрН на платформе.");

            var json = doc.GetJsonContent();
            if (string.IsNullOrWhiteSpace(json) && doc.Form != null)
            {
                json = EtrnT1JsonBuilder.Build(doc.Form);
                doc.SetJsonContent(json);
                doc.Number = doc.Form.Number;
                doc.Update();
            }
            if (string.IsNullOrWhiteSpace(json))
                return EpdApiResult.Fail("Нет содержимого T1 для подписи.");

            // The stored or rebuilt JSON is the fallback source if the platform's own copy of T1
            // cannot be read.
            return SignTitle(doc, "1110339v5.01", json, "T1");
        }

        /// <summary>
        /// Signs one title and uploads a detached CMS signature. It needs doc.PlatformEtrnId to
        /// have a value. A SignedCms signature is sent first. A second one, made with csptest, is
        /// sent only when IsInvalidSignatureResponse recognises the rejection. Any other failure of
        /// the first upload is returned unchanged.
        /// </summary>
        EpdApiResult SignTitle(EtrnOutDoc doc, string titleType, string json, string titleLabel)
        {
            var auth = _auth.EnsureToken(false);
            if (!auth.Ok)
                return auth;

            string certError;
            // A certificate load failure returns its own message before any title content is
            // requested.
            if (!_auth.LoadCertificate(out certError))
                return EpdApiResult.Fail(certError);

            // Bytes are chosen in this order: the title XML stored on the platform, the title JSON
            // stored there, then the JSON passed in. Both JSON sources are encoded as UTF-8.
            var signSource = TryGetStoredTitleXmlBytes(doc.PlatformEtrnId.Value, titleType);
            if (signSource == null || signSource.Length == 0)
            {
                var storedJson = TryGetStoredTitleJson(doc.PlatformEtrnId.Value, titleType);
                if (string.IsNullOrWhiteSpace(storedJson))
                    storedJson = json;
                if (string.IsNullOrWhiteSpace(storedJson))
                    return EpdApiResult.Fail("Нет содержимого " + titleLabel + " для подписи.");
                AppLogs.Warning("ЭПД: XML титула " + titleLabel + " не получен, подписываем JSON UTF-8.");
                signSource = Encoding.UTF8.GetBytes(storedJson);
            }
            else
            {
                AppLogs.Info("ЭПД: подписываем XML " + titleLabel + ", " + signSource.Length + " байт");
            }

            X509Certificate2 certificate = _auth.GetCertificate();
            // Both signing variants use the same source bytes and certificate, so only the CMS
            // format differs between them.
            var signature = EpdCmsSigner.SignDetachedDotNet(signSource, certificate);
            if (signature == null || signature.Length == 0)
                return EpdApiResult.Fail("Не удалось сформировать CMS-подпись " + titleLabel + " (SignedCms). Проверьте КЭП.");

            AppLogs.Info("ЭПД: подпись " + titleLabel + " вариант 1 — SignedCms, " + signature.Length + " байт");
            var result = _api.PutSignature(doc.PlatformEtrnId.Value, titleType, signature);
            if (result.Ok)
                return FinishSigned(doc, titleType, titleLabel, result);

            // Only a rejection recognised as an invalid signature leads to the csptest attempt;
            // auth or network errors stop here.
            if (!EpdCmsSigner.IsInvalidSignatureResponse(result))
                return result;

            AppLogs.Warning("ЭПД: SignedCms отклонён платформой, пробуем csptest (КриптоПро).");
            var csptest = EpdCmsSigner.SignDetachedCsptest(signSource, certificate);
            if (csptest == null || csptest.Length == 0)
                return EpdApiResult.Fail((result.Error ?? "Подпись SignedCms не принята.") + Environment.NewLine +
                    "Второй формат (csptest КриптоПро) не собран. Установлен ли КриптоПро CSP?", result.UsedUrl, result.StatusCode);

            AppLogs.Info("ЭПД: подпись " + titleLabel + " вариант 2 — csptest, " + csptest.Length + " байт");
            var result2 = _api.PutSignature(doc.PlatformEtrnId.Value, titleType, csptest);
            // When both signatures are rejected, the message lists each error, using the response
            // body when an error is null. It returns the second call's URL and status.
            if (!result2.Ok)
                return EpdApiResult.Fail(
                    "Оба формата CMS отклонены." + Environment.NewLine +
                    "1) SignedCms: " + (result.Error ?? result.Content) + Environment.NewLine +
                    "2) csptest: " + (result2.Error ?? result2.Content), result2.UsedUrl, result2.StatusCode);

            return FinishSigned(doc, titleType, titleLabel, result2);
        }

        /// <summary>
        /// Only the T1 title type moves the local record to status 3. Signatures of T2, T3 and T4
        /// leave the local record unchanged. The success text is the platform response body, or a
        /// generated message when the body is null.
        /// </summary>
        static EpdApiResult FinishSigned(EtrnOutDoc doc, string titleType, string titleLabel, EpdApiResult result)
        {
            if (string.Equals(titleType, "1110339v5.01", StringComparison.Ordinal))
            {
                doc.Status = 3;
                if (!doc.Update())
                    return EpdApiResult.Fail("Подпись отправлена, но локальный статус не обновился.");
            }
            return EpdApiResult.Success(result.Content ?? (titleLabel + " подписан, etrnId=" + doc.PlatformEtrnId), result.UsedUrl, result.StatusCode);
        }

        #endregion

        #region Проверка ЭТрН

        /// <summary>
        /// Returns the platform status string as the success text. If the parsed response has no
        /// status, the raw response body is returned instead.
        /// </summary>
        public EpdApiResult RefreshPlatformStatus(EtrnOutDoc doc)
        {
            if (doc == null || !doc.PlatformEtrnId.HasValue)
                return EpdApiResult.Fail("Нет id ЭТрН в Платформе.");

            var auth = _auth.EnsureToken(false);
            if (!auth.Ok)
                return auth;

            var get = _api.GetEtrn(doc.PlatformEtrnId.Value);
            if (!get.Ok)
                return get;

            var status = get.Data != null && get.Data.status != null ? get.Data.status : get.Content;
            return EpdApiResult.Success(status, get.UsedUrl, get.StatusCode);
        }

        #endregion

        #region Доступные действия по ЭТрН

        /// <summary>
        /// Fetches the actions the platform offers for the ЭТрН and parses them into items. Content
        /// keeps the raw response in both the success and failure cases.
        /// </summary>
        public EpdApiResult<List<EtrnActionItem>> FetchAvailableActions(long etrnId)
        {
            var auth = _auth.EnsureToken(false);
            if (!auth.Ok)
                return new EpdApiResult<List<EtrnActionItem>> { Ok = false, Error = auth.Error, UsedUrl = auth.UsedUrl };

            var get = _api.GetActions(etrnId);
            if (!get.Ok)
                return new EpdApiResult<List<EtrnActionItem>>
                {
                    Ok = false,
                    Error = get.Error,
                    UsedUrl = get.UsedUrl,
                    StatusCode = get.StatusCode,
                    Content = get.Content
                };

            // ParseActions returns a list on every path, at worst an empty one.
            var actions = ParseActions(get.Content);
            return new EpdApiResult<List<EtrnActionItem>>
            {
                Ok = true,
                Data = actions,
                UsedUrl = get.UsedUrl,
                StatusCode = get.StatusCode,
                Content = get.Content
            };
        }

        /// <summary>
        /// Turns the actions response into display items. It accepts a bare array, or an object
        /// with an actions, availableActions or items array, whose elements may be strings or
        /// objects. A body that is not valid JSON becomes one item holding the trimmed text. A
        /// blank body gives an empty list.
        /// </summary>
        static List<EtrnActionItem> ParseActions(string json)
        {
            var list = new List<EtrnActionItem>();
            if (string.IsNullOrWhiteSpace(json))
                return list;

            try
            {
                var root = JToken.Parse(json);
                JArray arr = root as JArray
                    ?? root["actions"] as JArray
                    ?? root["availableActions"] as JArray
                    ?? root["items"] as JArray;

                if (arr == null && root.Type == JTokenType.String)
                {
                    AddAction(list, root.ToString(), root.ToString());
                    return list;
                }

                if (arr == null)
                    return list;

                foreach (var item in arr)
                {
                    if (item == null || item.Type == JTokenType.Null)
                        continue;
                    if (item.Type == JTokenType.String)
                    {
                        AddAction(list, item.ToString(), item.ToString());
                        continue;
                    }
                    // The first key present among type, action, name, titleType and code gives the
                    // raw type. If none is present, the raw type is an empty string.
                    var rawType = (item["type"]
                        ?? item["action"]
                        ?? item["name"]
                        ?? item["titleType"]
                        ?? item["code"])?.ToString() ?? "";
                    // The catalog name is used only when it is non-blank and differs from the raw
                    // type. Otherwise the label comes from description, then label, then the raw
                    // type. Example: {"type":"X","description":"Send"} with a catalog name equal
                    // to "X" gives label "Send" and Raw "X Send".
                    var catalogueName = EtrnTitleCatalog.DisplayName(rawType);
                    var label = !string.IsNullOrWhiteSpace(catalogueName) && catalogueName != rawType
                        ? catalogueName
                        : ((item["description"] ?? item["label"]) ?? (JToken)rawType).ToString();
                    if (string.IsNullOrWhiteSpace(label))
                        label = rawType;
                    // rawType is passed as a hint, so the title type is detected from it before
                    // the combined text is tried.
                    AddAction(list, rawType + " " + label, label, rawType);
                }
            }
            catch
            {
                AddAction(list, json.Trim(), json.Trim());
            }

            return list;
        }

        /// <summary>
        /// The title type comes from the first of typeHint, raw and label that DetectTitleType
        /// recognises. The display text is humanised from label, or from raw when label is blank. A
        /// null raw or type is stored as an empty string.
        /// </summary>
        static void AddAction(List<EtrnActionItem> list, string raw, string label, string typeHint = null)
        {
            var type = EtrnActionItem.DetectTitleType(typeHint);
            if (string.IsNullOrEmpty(type))
                type = EtrnActionItem.DetectTitleType(raw);
            if (string.IsNullOrEmpty(type))
                type = EtrnActionItem.DetectTitleType(label);
            var display = EtrnActionItem.HumanizeLabel(string.IsNullOrWhiteSpace(label) ? raw : label, type);
            list.Add(new EtrnActionItem
            {
                Raw = raw ?? "",
                Label = display,
                TitleType = type ?? ""
            });
        }

        #endregion

        #region Гидратация из платформы

        /// <summary>
        /// Loads the T1 title of a platform ЭТрН into the local record and saves it. The steps run
        /// in order: token, direction from role, document list, T1 document id, T1 JSON content,
        /// form filling, identity details, then insert or update. Unknown and LocalDraft roles
        /// leave the direction unchanged.
        /// </summary>
        public EpdApiResult HydrateFromPlatform(EtrnOutDoc doc,
            EtrnPartyRole role = EtrnPartyRole.Unknown)
        {
            if (doc == null || !doc.PlatformEtrnId.HasValue)
                return EpdApiResult.Fail("Нет id ЭТрН на платформе.");

            var auth = _auth.EnsureToken(false);
            if (!auth.Ok)
                return auth;

            // The direction is applied before any platform call. It is saved with the record only
            // by the Insert or Update below; failures before them leave it only in memory.
            if (role != EtrnPartyRole.Unknown && role != EtrnPartyRole.LocalDraft)
                doc.ApplyDirectionFromRole(role);

            var docs = _api.GetDocuments(doc.PlatformEtrnId.Value);
            if (!docs.Ok)
                return docs;

            var documentId = TryFindDocumentId(docs.Content, EtrnTitleKind.T1);
            if (!documentId.HasValue)
            {
                AppLogs.Warning("ЭПД: T1 не найден в списке документов etrn=" + doc.PlatformEtrnId
                    + ": " + EpdLog.Truncate(docs.Content, 800));
                return EpdApiResult.Fail("В Платформе у ЭТрН id=" + doc.PlatformEtrnId + " нет титула T1 (КНД 1110339).",
                    docs.UsedUrl, docs.StatusCode);
            }

            var content = _api.GetDocumentContent(documentId.Value, "application/json");
            if (!content.Ok)
                return content;

            var json = content.Content;
            if (string.IsNullOrWhiteSpace(json))
                return EpdApiResult.Fail("Пустое содержимое T1 (documentId=" + documentId.Value + ").");

            if (doc.Form == null)
                doc.Form = new EtrnT1FormData();

            // If the form cannot be filled, the raw JSON is still stored in UNO and the result is
            // Fail.
            if (!EtrnT1JsonParser.TryFillForm(json, doc.Form))
            {
                doc.SetJsonContent(json);
                if (doc.ID > 0) doc.Update(); else doc.Insert();
                return EpdApiResult.Fail("Контент T1 получен, но разобрать поля формы не удалось. JSON сохранён в UNO.",
                    content.UsedUrl, content.StatusCode);
            }

            // Runs after a successful fill, so the platform uid and destination address replace
            // the values read from the JSON.
            ApplyPlatformIdentity(doc);

            doc.Number = doc.Form.Number;
            doc.SetJsonContent(json);
            // Status is raised to 2 because the record now mirrors a platform document; a higher
            // status is kept.
            if (doc.Status < 2) doc.Status = 2;
            if (doc.ID > 0) doc.Update(); else doc.Insert();

            return EpdApiResult.Success("Загружено с платформы (documentId=" + documentId.Value + ")",
                content.UsedUrl, content.StatusCode);
        }

        /// <summary>
        /// Copies the platform title uid and destination address onto the form. A failed or empty
        /// GetEtrn response leaves the form unchanged and raises no error. The uid is set only when
        /// it parses to a non-empty Guid.
        /// </summary>
        void ApplyPlatformIdentity(EtrnOutDoc doc)
        {
            if (doc == null || !doc.PlatformEtrnId.HasValue)
                return;
            if (doc.Form == null)
                doc.Form = new EtrnT1FormData();

            var get = _api.GetEtrn(doc.PlatformEtrnId.Value);
            if (!get.Ok || get.Data == null)
                return;

            Guid uid;
            if (Guid.TryParse(get.Data.uid, out uid) && uid != Guid.Empty)
                doc.Form.TitleUid = uid;

            var addr = get.Data.destAddress != null ? get.Data.destAddress.text : null;
            if (!string.IsNullOrWhiteSpace(addr))
                EtrnAddressParser.ApplyToDestAddress(doc.Form, addr);
        }

        /// <summary>
        /// Fetches the stored title XML for signing. It returns null for an unknown title type, a
        /// failed list or content request, a title that is not listed, or empty content. Raw bytes
        /// are preferred; otherwise the text is encoded as UTF-8. Exceptions are logged and give
        /// null, so SignTitle falls back to JSON.
        /// </summary>
        byte[] TryGetStoredTitleXmlBytes(long etrnId, string titleType)
        {
            var kind = EtrnTitleCatalog.DetectKind(titleType);
            if (kind == EtrnTitleKind.Unknown)
                return null;
            try
            {
                var docs = _api.GetDocuments(etrnId);
                if (!docs.Ok)
                    return null;
                var documentId = TryFindDocumentId(docs.Content, kind);
                if (!documentId.HasValue)
                    return null;
                var content = _api.GetDocumentContent(documentId.Value, "application/xml");
                if (!content.Ok)
                    return null;
                if (content.RawBytes != null && content.RawBytes.Length > 0)
                    return content.RawBytes;
                if (!string.IsNullOrWhiteSpace(content.Content))
                    return Encoding.UTF8.GetBytes(content.Content);
                return null;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭПД: TryGetStoredTitleXmlBytes " + titleType);
                return null;
            }
        }

        /// <summary>
        /// Same lookup as the XML version, but it asks for application/json and returns the text.
        /// Any failure or blank content gives null.
        /// </summary>
        string TryGetStoredTitleJson(long etrnId, string titleType)
        {
            var kind = EtrnTitleCatalog.DetectKind(titleType);
            if (kind == EtrnTitleKind.Unknown)
                return null;
            try
            {
                var docs = _api.GetDocuments(etrnId);
                if (!docs.Ok)
                    return null;
                var documentId = TryFindDocumentId(docs.Content, kind);
                if (!documentId.HasValue)
                    return null;
                var content = _api.GetDocumentContent(documentId.Value, "application/json");
                if (!content.Ok || string.IsNullOrWhiteSpace(content.Content))
                    return null;
                return content.Content;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭПД: TryGetStoredTitleJson " + titleType);
                return null;
            }
        }

        /// <summary>
        /// Returns the id of the first document that IsTitleDocument accepts for kind and that has
        /// a positive id or documentId. The list shapes are the same as in HasTitle. Example: if
        /// both items of [{"id":0},{"id":"52"}] are accepted, the first is skipped and 52 is
        /// returned.
        /// </summary>
        static long? TryFindDocumentId(string documentsJson, EtrnTitleKind kind)
        {
            if (string.IsNullOrWhiteSpace(documentsJson) || kind == EtrnTitleKind.Unknown)
                return null;
            try
            {
                var root = JToken.Parse(documentsJson);
                JArray list = root as JArray
                    ?? root["documents"] as JArray
                    ?? root["items"] as JArray
                    ?? root["content"] as JArray;
                if (list == null && root.Type == JTokenType.Object && root["id"] != null)
                    list = new JArray(root);
                if (list == null)
                    return null;

                foreach (var item in list)
                {
                    if (item == null || item.Type == JTokenType.Null)
                        continue;
                    if (!IsTitleDocument(item, kind))
                        continue;
                    var id = item["id"] ?? item["documentId"];
                    long result;
                    if (id != null && long.TryParse(id.ToString(), out result) && result > 0)
                        return result;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Tries three texts with EtrnTitleCatalog.DetectKind: knd and type joined by a space, then
        /// type alone, then knd alone. A match on any one is enough. Both the knd and Knd keys are
        /// read.
        /// </summary>
        static bool IsTitleDocument(JToken item, EtrnTitleKind kind)
        {
            if (item == null)
                return false;
            var knd = ((item["knd"] ?? item["Knd"] ?? (JToken)"").ToString()).Trim();
            var type = (item["type"] ?? item["documentType"] ?? item["titleType"] ?? (JToken)"").ToString();
            var detected = EtrnTitleCatalog.DetectKind(knd + " " + type);
            if (detected == kind)
                return true;
            if (EtrnTitleCatalog.DetectKind(type) == kind)
                return true;
            return EtrnTitleCatalog.DetectKind(knd) == kind;
        }

        #endregion

        #region Список

        /// <summary>
        /// A non-positive subscriber id fails before a token is requested. number is passed to
        /// ListEtrns unchanged.
        /// </summary>
        public EpdApiResult<List<EtrnInfo>> FetchPlatformList(long subscriberId, int number = -20)
        {
            if (subscriberId <= 0)
                return new EpdApiResult<List<EtrnInfo>>
                {
                    Ok = false,
                    Error = EpdSubscriberResolver.MissingSubscriberMessage
                };

            var auth = _auth.EnsureToken(false);
            if (!auth.Ok)
                return new EpdApiResult<List<EtrnInfo>> { Ok = false, Error = auth.Error, UsedUrl = auth.UsedUrl };

            return _api.ListEtrns(subscriberId, number);
        }

        /// <summary>
        /// Returns the id of the resolved identity. It returns null when the identity is missing or
        /// its id is not positive, even if a Gid was found.
        /// </summary>
        public long? ResolveSubscriberId(bool tryUsersMe = true)
        {
            var identity = ResolveIdentity(tryUsersMe);
            if (identity == null || identity.Id <= 0)
                return null;
            return identity.Id;
        }

        /// <summary>
        /// Resolves the subscriber identity through the EDO subscriber client. If that gives
        /// neither a positive Id nor a Gid, and tryUsersMe is set, it falls back to users/me. A
        /// usable result is cached and returned by later calls without requests. Failures return
        /// the current cache, which may be null.
        /// </summary>
        public EdoSubscriberIdentity ResolveIdentity(bool tryUsersMe = true)
        {
            if (_cachedIdentity != null && (_cachedIdentity.Id > 0 || !string.IsNullOrWhiteSpace(_cachedIdentity.Gid)))
                return _cachedIdentity;

            var snapshot = _edoSubscribers.ResolveIdentity();
            if (snapshot.Ok && snapshot.Data != null)
            {
                _cachedIdentity = snapshot.Data;
                if (snapshot.Data.Id > 0)
                    _cachedSubscriberId = snapshot.Data.Id;
                if (snapshot.Data.Id > 0 || !string.IsNullOrWhiteSpace(snapshot.Data.Gid))
                    return _cachedIdentity;
            }
            // Set before the fallback, so it stays set even if users/me then succeeds.
            LastSubscriberResolveError = snapshot.Error;
            if (!tryUsersMe)
                return _cachedIdentity;

            if (!_auth.EnsureToken(false).Ok)
                return _cachedIdentity;

            var me = _api.GetUsersMe();
            if (!me.Ok)
                return _cachedIdentity;

            long? id = EpdSubscriberResolver.TryParseFromUsersMe(me.Content);
            if (!id.HasValue)
                return _cachedIdentity;

            _cachedSubscriberId = id;
            // If the snapshot gave Data with Id 0 and a blank Gid, that object is already cached
            // and receives the id from users/me. If the snapshot gave no Data, a new identity
            // holding only the id is created.
            if (_cachedIdentity == null)
                _cachedIdentity = new EdoSubscriberIdentity();
            _cachedIdentity.Id = id.Value;
            return _cachedIdentity;
        }

        /// <summary>
        /// No token check is made here.
        /// </summary>
        public EpdApiResult<string> FetchTariffText(string subscriberGid)
        {
            return _edoSubscribers.FetchTariffText(subscriberGid);
        }

        /// <summary>
        /// Собираем список из платформы и локальных черновиков в единую таблицу.
        /// </summary>
        public EpdApiResult<List<EtrnListRow>> LoadMergedList(long? subscriberId = null, int number = -20)
        {
            // Every local record becomes a row first. Rows with a platform id are indexed so that
            // platform entries can be merged into them.
            var locals = EtrnOutDoc.LoadAll();
            var rows = new List<EtrnListRow>();
            var byPlatform = new Dictionary<long, EtrnListRow>();

            foreach (var d in locals)
            {
                // Only local records with no platform id that are not incoming are marked
                // LocalDraft. The rest stay Unknown until the platform list gives a role.
                var row = new EtrnListRow
                {
                    LocalId = d.ID,
                    DocNumber = d.DocNumber,
                    Number = d.Number,
                    PlatformEtrnId = d.PlatformEtrnId,
                    LocalStatus = d.Status,
                    CreatedDateTime = d.CreatedDateTime,
                    SaleDocNumber = d.SaleDocNumber,
                    LocalDoc = d,
                    OurRole = d.PlatformEtrnId.HasValue
                        ? EtrnPartyRole.Unknown
                        : (d.IsIncoming ? EtrnPartyRole.Unknown : EtrnPartyRole.LocalDraft)
                };
                rows.Add(row);
                // If two local records share a platform id, the later one in LoadAll order is
                // indexed and merged. Both rows stay in the list.
                if (d.PlatformEtrnId.HasValue)
                    byPlatform[d.PlatformEtrnId.Value] = row;
            }

            // An explicit subscriberId skips resolution. Otherwise ResolveIdentity may send
            // requests on first use.
            var effectiveSubscriberId = subscriberId ?? ResolveSubscriberId();
            // Without a subscriber, the local rows are returned with Ok true and the reason in
            // Content.
            if (!effectiveSubscriberId.HasValue)
            {
                if (string.IsNullOrWhiteSpace(LastSubscriberResolveError))
                    LastSubscriberResolveError = EpdSubscriberResolver.MissingSubscriberMessage;

                return new EpdApiResult<List<EtrnListRow>>
                {
                    Ok = true,
                    Data = rows.OrderByDescending(r => r.DisplayCreated ?? DateTime.MinValue).ToList(),
                    Content = LastSubscriberResolveError
                };
            }
            LastSubscriberResolveError = null;

            var platform = FetchPlatformList(effectiveSubscriberId.Value, number);
            // A platform failure returns Ok false, but Data still carries the sorted local rows.
            if (!platform.Ok)
                return new EpdApiResult<List<EtrnListRow>>
                {
                    Ok = false,
                    Error = platform.Error,
                    UsedUrl = platform.UsedUrl,
                    StatusCode = platform.StatusCode,
                    Data = rows.OrderByDescending(r => r.DisplayCreated ?? DateTime.MinValue).ToList(),
                    Content = platform.Content
                };

            foreach (var info in (platform.Data ?? new List<EtrnInfo>()))
            {
                if (info == null || info.id <= 0)
                    continue;

                // Our role is worked out for each entry from the subscriber id and that entry's
                // info.
                var ourRole = EtrnTitleCatalog.DetectOurRole(
                    effectiveSubscriberId, info, false);

                if (byPlatform.TryGetValue(info.id, out var existing))
                {
                    existing.PlatformStatus = info.status;
                    existing.PlatformCreatedAt = info.createdAt;
                    existing.OurRole = ourRole;
                    existing.ShipperId = info.shipperId;
                    existing.CarrierId = info.carrierId;
                    existing.ConsigneeId = info.consigneeId;
                    // The platform number fills only a blank local number; an existing local
                    // number is kept.
                    if (string.IsNullOrWhiteSpace(existing.Number) && !string.IsNullOrWhiteSpace(info.number))
                        existing.Number = info.number;

                    // When the platform gives a definite role and the stored direction disagrees
                    // with it, the saved local record is corrected and updated.
                    if (existing.LocalDoc != null && existing.LocalDoc.ID > 0
                        && ourRole != EtrnPartyRole.Unknown && ourRole != EtrnPartyRole.LocalDraft)
                    {
                        bool want = EtrnTitleCatalog.IsIncomingRole(ourRole);
                        if (existing.LocalDoc.IsIncoming != want)
                        {
                            existing.LocalDoc.ApplyDirectionFromRole(ourRole);
                            existing.LocalDoc.Update();
                        }
                    }
                }
                else
                {
                    // Platform entries with no local record become platform-only rows, with a
                    // document built from the platform info.
                    rows.Add(new EtrnListRow
                    {
                        PlatformEtrnId = info.id,
                        Number = info.number,
                        PlatformStatus = info.status,
                        PlatformCreatedAt = info.createdAt,
                        IsPlatformOnly = true,
                        OurRole = ourRole,
                        ShipperId = info.shipperId,
                        CarrierId = info.carrierId,
                        ConsigneeId = info.consigneeId,
                        LocalDoc = EtrnOutDoc.FromPlatform(info, ourRole)
                    });
                }
            }

            // Rows are sorted newest first by DisplayCreated. Rows with no date sort last as
            // DateTime.MinValue.
            return new EpdApiResult<List<EtrnListRow>>
            {
                Ok = true,
                Data = rows.OrderByDescending(r => r.DisplayCreated ?? DateTime.MinValue).ToList(),
                UsedUrl = platform.UsedUrl,
                StatusCode = platform.StatusCode
            };
        }

        #endregion

        /// <summary>Разобрать id ЭТрН из ответа на создание.</summary>
        public static bool TryParseEtrnId(string content, out long etrnId)
        {
            // Accepts a bare JSON integer, or an object with id, etrnId or etrn-id checked in that
            // order. The value may be a number or a numeric string. "125" gives 125 and
            // {"etrnId":"9"} gives 9. Zero, negative values, other shapes and invalid JSON give
            // false.
            etrnId = 0;
            if (string.IsNullOrWhiteSpace(content))
                return false;

            try
            {
                var token = JToken.Parse(content);
                if (token.Type == JTokenType.Integer)
                {
                    etrnId = token.Value<long>();
                    return etrnId > 0;
                }

                var obj = token as JObject;
                if (obj != null)
                {
                    var idToken = obj["id"] ?? obj["etrnId"] ?? obj["etrn-id"];
                    if (idToken != null && long.TryParse(idToken.ToString(), out etrnId) && etrnId > 0)
                        return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }
    }
}
