/*
 * Lists incoming UPD and correction documents from the configured API host, loads a document's
 * XML, and sends a signed buyer response for UPD documents. EnsureToken gets a bearer token once
 * by signing a server challenge, and TryGet, PostXml and PostSignature send it with each request.
 * LoadIncoming pages through document groups, and AddGroup turns each group into at most one row
 * in Documents. Sign takes such a row, loads the seller archive and signs pending receipts. It
 * then posts either a clarification or a buyer title and signs the receipts that creates.
 * Signatures come from an external csptest.exe working on temp files. The certificate, signer,
 * token and position are filled on first need and reused by later calls on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using LormeVan.BusinesLogic;
using CylaRen.Models.ModelsEdoLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace CylaRen.Methods
{
    /// <summary>
    /// Входящие документы ЭДО Лайт: загрузка списка, содержимого и подписание.
    /// </summary>
    public class EdoLiteMethods
    {
        #region Поля и свойства
        /// <summary>
        /// Items requested per page; LoadIncoming also advances its offset by the number of items
        /// actually returned.
        /// </summary>
        private const int PageSize = 50;
        /// <summary>
        /// Upper bound on pages per LoadIncoming call, so at most 10 × 50 = 500 groups are read
        /// even if the server keeps reporting a next page.
        /// </summary>
        private const int MaxPages = 10;

        /// <summary>
        /// Rebuilt from scratch by every LoadIncoming call; rows are de-duplicated by OperatorId
        /// inside AddGroup.
        /// </summary>
        public List<ItemDocumentsEdoLite> Documents { get; private set; } = new List<ItemDocumentsEdoLite>();
        /// <summary>
        /// Expiry (NotAfter) of the certificate found by LoadCertificate; untouched when no
        /// certificate matches.
        /// </summary>
        public DateTime certDate;
        /// <summary>
        /// Certificate whose thumbprint matches the settings; SignCsptest returns null while it is
        /// null, so nothing can be signed.
        /// </summary>
        private X509Certificate2 certificate;
        /// <summary>
        /// Text for display: the certificate's CN, or the thumbprint when the subject has no CN.
        /// </summary>
        public string selectCert = "Сертификат не выбран";
        /// <summary>
        /// Decoded XML of the last document fetched by GetContent; reset to empty at the start of
        /// each GetContent call.
        /// </summary>
        public string documentContent = string.Empty;
        /// <summary>
        /// Bytes behind documentContent; for an archive these are the seller XML re-encoded as
        /// Windows-1251, not the archive bytes.
        /// </summary>
        public byte[] documentContentByte = Array.Empty<byte>();
        public string documentContentType = string.Empty;

        /// <summary>
        /// Replaced by ReadSigner when a certificate is loaded; Position is set on it just before a
        /// title or clarification is built.
        /// </summary>
        private EdoLiteSigner signer = new EdoLiteSigner();
        /// <summary>
        /// Bearer token cached by EnsureToken. Nothing in this class clears it, so one successful
        /// sign-in serves every later request of this instance.
        /// </summary>
        private string token = string.Empty;
        /// <summary>
        /// Last position the user confirmed; AskPosition offers it again instead of the
        /// certificate's suggested title.
        /// </summary>
        private string position = string.Empty;
        #endregion

        #region Конструктор
        /// <summary>
        /// Инициализирует методы ЭДО Лайт и загружает сертификат, выбранный в настройках.
        /// </summary>
        public EdoLiteMethods()
        {
            // ServicePointManager is process-wide, so this sets TLS 1.2 for every later web
            // request in the application, not only for this class.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The result is ignored here; on failure selectCert keeps its default text, and Sign
            // and EnsureToken try loading again later.
            LoadCertificate();
        }
        #endregion

        #region Работа с документами
        /// <summary>
        /// Загружает входящие документы через API markirovka: УПД, корректировочные УПД и УПДИ.
        /// </summary>
        /// <returns>True, если список получен.</returns>
        public bool LoadIncoming()
        {
            // The list is cleared before the token check, so a failed sign-in leaves an empty list
            // rather than the previous one.
            Documents = new List<ItemDocumentsEdoLite>();
            // Without a token the list endpoint cannot be called; EnsureToken has already logged
            // the reason.
            if (!EnsureToken()) return false;

            // Offset for the next page, in items.
            int offset = 0;
            for (int page = 0; page < MaxPages; page++)
            {
                string url = ElkRoot + "/incoming-documents?limit="
                    + PageSize.ToString() + "&offset=" + offset.ToString();
                string content;
                byte[] raw;
                // A failed page keeps the rows already collected: the call reports success only if
                // earlier pages produced at least one row.
                if (!TryGet(url, out content, out raw))
                    return Documents.Count > 0;
                // A body starting with '<' is treated as an HTML or XML error page rather than
                // JSON.
                if (string.IsNullOrWhiteSpace(content) || content.TrimStart().StartsWith("<", StringComparison.Ordinal))
                {
                    AppLogs.MessageLog("ЭДО Лайт: список входящих пришел не в JSON.", ELogStatus.Warning, true);
                    return false;
                }

                EdoLitePage data;
                try
                {
                    var settings = new JsonSerializerSettings();
                    // Marking every error as handled makes the serializer skip members it cannot
                    // convert instead of throwing, so one malformed field does not lose the whole
                    // page.
                    settings.Error = (sender, args) => args.ErrorContext.Handled = true;
                    data = JsonConvert.DeserializeObject<EdoLitePage>(content, settings);
                }
                catch (Exception ex)
                {
                    AppLogs.MessageLog(ex, "ЭДО Лайт: не удалось разобрать список входящих.",
                                       ELogStatus.Critical, false, true);
                    return false;
                }

                // An empty page ends paging even if has_next_page was set.
                if (data?.items == null || data.items.Count == 0) break;
                foreach (var group in data.items)
                    AddGroup(group);
                if (!data.has_next_page) break;
                // Offset grows by the count actually received, e.g. after a full first page of 50
                // the next request asks for offset=50.
                offset += data.items.Count;
            }
            // True also when the loop stops at MaxPages with more pages left on the server.
            return true;
        }

        /// <summary>
        /// Загружает содержимое документа; архив разбирается до XML продавца.
        /// </summary>
        /// <param name="operatorId">Идентификатор документа в ЭДО Лайт.</param>
        public bool GetContent(string operatorId)
        {
            // All three outputs are cleared first, so callers never see a previous document's
            // content after a failure.
            documentContent = string.Empty;
            documentContentByte = Array.Empty<byte>();
            documentContentType = string.Empty;
            if (string.IsNullOrWhiteSpace(operatorId))
            {
                AppLogs.MessageLog("ЭДО Лайт: пустой идентификатор документа.", ELogStatus.Warning, true);
                return false;
            }
            if (!EnsureToken()) return false;

            string text;
            byte[] raw;
            // The operator id is escaped because it is placed in the URL path.
            if (!TryGet(ElkRoot + "/incoming-documents/" + Uri.EscapeDataString(operatorId) + "/content",
                       out text, out raw))
                return false;
            if (raw == null || raw.Length == 0)
            {
                AppLogs.MessageLog("ЭДО Лайт: пустое содержимое документа.", ELogStatus.Warning, true);
                return false;
            }

            // Содержимое может прийти архивом документа с подписью.
            if (raw.Length > 1 && raw[0] == 0x50 && raw[1] == 0x4B)
            {
                EdoLiteSellerFile seller;
                if (!TryReadArchive(raw, out seller))
                    return false;
                text = seller.Xml;
                // The bytes are rebuilt from the seller XML as Windows-1251, so
                // documentContentByte and documentContent describe the same document.
                raw = Encoding.GetEncoding(1251).GetBytes(seller.Xml ?? string.Empty);
            }

            documentContentByte = raw;
            // TryGet already decodes bytes when the response text is empty, so DecodeXml here only
            // runs for raw bytes that still carry no text.
            documentContent = string.IsNullOrEmpty(text) ? DecodeXml(raw) : text;
            documentContentType = "application/xml";
            // An XML content type is reported for every successful call; the result is false when
            // decoding produced only whitespace.
            return !string.IsNullOrWhiteSpace(documentContent);
        }

        /// <summary>
        /// Подписывает квитанцию, отвечает уточнением или формирует титул покупателя.
        /// </summary>
        /// <param name="row">Документ продавца из ЭДО Лайт.</param>
        public bool Sign(ItemDocumentsEdoLite row)
        {
            if (row == null) return false;
            // Correction documents are refused before any network call.
            if (row.Kind == EdoLiteKind.Ukd)
            {
                AppLogs.MessageLog("УКД в ЭДО Лайт не подписывается: открытие этого типа в модуле не поддерживается.",
                                   ELogStatus.Critical, true);
                return false;
            }
            if (row.Kind != EdoLiteKind.Upd)
            {
                AppLogs.MessageLog("Подписание этого типа документа в ЭДО Лайт не поддерживается.",
                                   ELogStatus.Critical, true);
                return false;
            }
            // A row already in a final status counts as done, so nothing is signed or sent and the
            // call succeeds.
            if (row.IsClosed) return true;
            if (!EnsureToken()) return false;
            // The certificate is needed both for the token and for every later signature.
            if (certificate == null && !LoadCertificate()) return false;

            // A seller document that was denied or whose signing was cancelled gets a
            // clarification notice instead of a buyer title.
            bool clarification = row.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.DocumentDenied || row.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.SigningCancelled;
            EdoLiteSellerFile seller;
            // This also runs GetContent, so the public content fields hold this document's XML
            // afterwards.
            if (!LoadSellerPackage(row, out seller)) return false;

            int signed;
            // Receipts waiting for this document are signed before any response is built; the
            // count itself is not used.
            if (!SignPendingReceipts(row.OperatorId, out signed))
                return false;

            if (clarification)
                return SendClarification(row, seller);
            // СЧФ подтверждается только квитанциями.
            if (string.Equals(seller.Function, "СЧФ", StringComparison.Ordinal))
                return true;
            // Only the seller's format version "5.03" goes on; other versions stop here with a
            // warning.
            if (!string.Equals(seller.Version, "5.03", StringComparison.Ordinal))
            {
                AppLogs.MessageLog("Титул покупателя ЭДО Лайт формируется только для УПД версии 5.03. В файле продавца версия \""
                                   + seller.Version + "\".", ELogStatus.Warning, true);
                return false;
            }
            // The dialog result becomes the signer's position in the built title.
            if (!AskPosition()) return false;
            signer.Position = position;

            byte[] xml;
            string fileId;
            string error;
            if (!EdoLiteBuyerTitle.TryBuild(seller, signer, out xml, out fileId, out error))
            {
                AppLogs.MessageLog(error, ELogStatus.Warning, true);
                return false;
            }

            // UPDI documents, marked by Describe for the 800-range types, go to a separate title
            // endpoint.
            string url = EdoRoot + "/incoming-documents/xml/upd/title/970";
            if (row.IsUpdi) url = EdoRoot + "/incoming-documents/xml/updi/title/970";
            string createdId;
            if (!PostXml(url, fileId, row.OperatorId, xml, out createdId))
                return false;

            // Posting the title creates new unsigned events for this document, so the receipt pass
            // runs again.
            return SignPendingReceipts(row.OperatorId, out signed);
        }
        #endregion

        #region Вложения
        /// <summary>
        /// Turns one listed group into at most one row. The seller document is chosen first, then
        /// the row is filled from it, with group fields as fallbacks.
        /// </summary>
        private void AddGroup(EdoLiteGroup group)
        {
            if (group == null) return;

            EdoLiteDoc seller = null;
            if (group.documents != null)
                seller = group.documents.FirstOrDefault(x =>
                    Describe(x.type).Kind == EdoLiteKind.Upd || Describe(x.type).Kind == EdoLiteKind.Ukd);
            // Group types that Describe maps to neither kind produce no row.
            var groupType = Describe(group.type);
            if (seller == null
                && (groupType.Kind == EdoLiteKind.Upd || groupType.Kind == EdoLiteKind.Ukd))
            {
                // Если среди документов группы нет УПД или УКД, документом продавца считается сама группа.
                seller = new EdoLiteDoc
                {
                    id = group.id,
                    type = group.type,
                    status = group.status,
                    number = group.number,
                    date = group.date,
                    created_at = group.created_at,
                    total_price = group.total_price,
                    total_vat_amount = group.total_vat_amount
                };
            }
            // Without an id the document cannot be fetched or signed later, so no row is added.
            if (seller == null || string.IsNullOrWhiteSpace(seller.id)) return;

            var sellerType = Describe(seller.type);
            // Ids are compared case-insensitively, so the same document listed in two groups or
            // pages appears once.
            if (Documents.Any(x => string.Equals(x.OperatorId, seller.id, StringComparison.OrdinalIgnoreCase)))
                return;

            var row = new ItemDocumentsEdoLite();
            row.OperatorId = seller.id;
            row.Kind = sellerType.Kind;
            row.NeedsBuyerTitle = sellerType.NeedsTitle;
            row.IsUpdi = sellerType.IsUpdi;
            // A non-zero group status wins; the document's own status is used only when the group
            // reports 0.
            row.OperatorStatus = group.status != 0 ? group.status : seller.status;
            row.type = sellerType.TypeName;
            row.invoice_function = sellerType.Function;
            row.invoice_num = First(seller.number, group.number);
            // The first non-null of document date, group date and the two creation times is
            // formatted. FormatDate handles both yyyyMMdd numbers and Unix times.
            row.invoice_date = FormatDate(seller.date ?? group.date ?? seller.created_at ?? group.created_at);
            // Seller details come only from the group's sender; all three fall back to empty
            // strings when there is no sender.
            row.invoice_seller_name = group.sender?.DisplayName ?? string.Empty;
            row.invoice_seller_inn = group.sender?.inn ?? string.Empty;
            row.invoice_seller_kpp = group.sender?.kpp ?? string.Empty;
            row.sum = Money(seller.total_price ?? group.total_price);
            row.vat = Money(seller.total_vat_amount ?? group.total_vat_amount);
            // Uses the same status choice as OperatorStatus, so the displayed text and the closed
            // flags agree.
            row.status = StatusText(group.status != 0 ? group.status : seller.status);
            // Sets IsClosed and IsRejected from OperatorStatus; Sign returns early on IsClosed.
            ApplyClosed(row);
            Documents.Add(row);
        }

        /// <summary>
        /// Builds the seller file Sign needs: the document's content is fetched first, then the
        /// document card, which must be a ZIP archive holding the XML and its signature.
        /// </summary>
        private bool LoadSellerPackage(ItemDocumentsEdoLite row, out EdoLiteSellerFile seller)
        {
            seller = null;
            if (!GetContent(row.OperatorId)) return false;

            // Карточка документа читается как архив: в нем основной файл и его подпись.
            byte[] archiveBytes = null;
            string unused;
            // The card URL is the content URL without the "/content" suffix; only its bytes are
            // used.
            if (!TryGet(ElkRoot + "/incoming-documents/" + Uri.EscapeDataString(row.OperatorId),
                        out unused, out archiveBytes))
                return false;
            if (!TryReadArchive(archiveBytes, out seller)) return false;

            // ParseSeller does not read seller name, INN or KPP from the XML, so they are copied
            // from the listed row.
            seller.SellerName = row.invoice_seller_name;
            seller.SellerInn = row.invoice_seller_inn;
            seller.SellerKpp = row.invoice_seller_kpp;
            return true;
        }
        /// <summary>
        /// Pulls the seller XML and its detached signature out of a ZIP archive. It fails with a
        /// warning when the bytes are not a ZIP, when an entry is missing, or when the XML cannot
        /// be parsed.
        /// </summary>
        private bool TryReadArchive(byte[] archiveBytes, out EdoLiteSellerFile seller)
        {
            seller = null;
            if (archiveBytes == null || archiveBytes.Length < 2
                || archiveBytes[0] != 0x50 || archiveBytes[1] != 0x4B)
            {
                AppLogs.MessageLog("ЭДО Лайт: архив документа с подписью не получен.",
                                   ELogStatus.Warning, true);
                return false;
            }
            try
            {
                using (var mem = new MemoryStream(archiveBytes))
                using (var archive = new ZipArchive(mem, ZipArchiveMode.Read))
                {
                    // The XML entry is the first whose name starts with "ON_NSCHFDOPPR" and ends
                    // with ".xml"; its extension is matched case-insensitively, its prefix is not.
                    ZipArchiveEntry document = archive.Entries.FirstOrDefault(x =>
                        x.Name.StartsWith("ON_NSCHFDOPPR", StringComparison.Ordinal)
                        && x.Name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase));
                    if (document == null)
                    {
                        AppLogs.MessageLog("ЭДО Лайт: в архиве нет файла продавца УПД.",
                                           ELogStatus.Warning, true);
                        return false;
                    }

                    // Drops the 4-character ".xml" extension: "ON_NSCHFDOPPR_x.xml" gives
                    // "ON_NSCHFDOPPR_x", and the signature must then be named
                    // "ON_NSCHFDOPPR_x.p7s".
                    string baseName = document.Name.Substring(0, document.Name.Length - 4);
                    ZipArchiveEntry signature = archive.Entries.FirstOrDefault(x =>
                        string.Equals(x.Name, baseName + ".p7s", StringComparison.OrdinalIgnoreCase));
                    if (signature == null)
                    {
                        AppLogs.MessageLog("ЭДО Лайт: в архиве нет подписи файла продавца.",
                                           ELogStatus.Warning, true);
                        return false;
                    }

                    var xml = ReadEntry(document);
                    var sign = ReadEntry(signature);
                    // The signature is kept as base64 text whether the .p7s holds text or binary
                    // DER.
                    seller = ParseSeller(DecodeXml(xml), ToBase64Signature(sign));
                    if (seller != null)
                        seller.Xml = DecodeXml(xml);
                    return seller != null;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭДО Лайт: не удалось прочитать архив документа.",
                                   ELogStatus.Critical, false, true);
                return false;
            }
        }

        /// <summary>
        /// Reads the fields later needed for a buyer title from the seller XML: file id and format
        /// version from the root, the function and other fields from its "Документ" child.
        /// </summary>
        private static EdoLiteSellerFile ParseSeller(string xmlText, string signature)
        {
            var doc = new XmlDocument();
            // LoadXml throws on malformed XML; the caller catches it.
            doc.LoadXml(xmlText);
            XmlElement root = doc.DocumentElement;
            XmlElement documentNode = root != null ? root["Документ"] : null;
            XmlElement invoice = documentNode != null ? documentNode["СвСчФакт"] : null;
            // Only a missing root or "Документ" element gives null; a missing "СвСчФакт" just
            // leaves number and date empty.
            if (root == null || documentNode == null) return null;

            string number = invoice != null ? invoice.GetAttribute("НомерДок") : null;
            // "НомерСчФ" is read only when "НомерДок" is absent or blank; the date below uses the
            // same fallback.
            if (string.IsNullOrWhiteSpace(number))
                number = invoice != null ? invoice.GetAttribute("НомерСчФ") : null;
            string date = invoice != null ? invoice.GetAttribute("ДатаДок") : null;
            if (string.IsNullOrWhiteSpace(date))
                date = invoice != null ? invoice.GetAttribute("ДатаСчФ") : null;
            return new EdoLiteSellerFile
            {
                FileId = root.GetAttribute("ИдФайл"),
                Version = root.GetAttribute("ВерсФорм"),
                Function = documentNode.GetAttribute("Функция"),
                DocumentName = documentNode.GetAttribute("НаимДокОпр"),
                DocumentNumber = number,
                DocumentDate = date,
                DateFile = documentNode.GetAttribute("ДатаИнфПр"),
                TimeFile = documentNode.GetAttribute("ВремИнфПр"),
                SellerSignatureBase64 = signature,
                Xml = xmlText
            };
        }

        /// <summary>
        /// Signs every unsigned event for one document: each event's content gets a detached
        /// signature that is posted back. At most two passes are made, and the call returns true as
        /// soon as a pass finds no events for the document.
        /// </summary>
        private bool SignPendingReceipts(string operatorId, out int signed)
        {
            signed = 0;
            for (int pass = 0; pass < 2; pass++)
            {
                string content;
                byte[] raw;
                // The unsigned-events list covers all documents, so it is filtered by document id
                // below.
                if (!TryGet(EdoRoot + "/incoming-documents/unsigned-events", out content, out raw))
                    return false;
                // ParseEvents uses JObject.Parse, which throws on a body that is not a JSON
                // object.
                var events = ParseEvents(content).Where(x => string.Equals(x.DocumentId, operatorId, StringComparison.OrdinalIgnoreCase)).ToList();
                if (events.Count == 0) return true;

                foreach (var item in events)
                {
                    byte[] data;
                    string text;
                    if (!TryGet(EdoRoot + "/incoming-documents/" + Uri.EscapeDataString(operatorId)
                                + "/events/" + Uri.EscapeDataString(item.Id) + "/content",
                                out text, out data))
                        return false;
                    // The signature covers the event content bytes exactly as downloaded.
                    string signature = SignDetached(data);
                    // The first failed signature or post stops the loop; events signed before it
                    // stay signed and are counted in signed.
                    if (string.IsNullOrWhiteSpace(signature)) return false;
                    if (!PostSignature(EdoRoot + "/incoming-documents/" + Uri.EscapeDataString(operatorId)
                                      + "/events/" + Uri.EscapeDataString(item.Id) + "/signature", signature))
                        return false;
                    signed++;
                }
            }
            // After the second pass the call succeeds without checking the list again.
            return true;
        }

        /// <summary>
        /// Asks for the position and the clarification text, builds the clarification XML, posts
        /// it, and then signs the receipts that posting creates.
        /// </summary>
        private bool SendClarification(ItemDocumentsEdoLite row, EdoLiteSellerFile seller)
        {
            if (!AskPosition()) return false;
            // Null means the user cancelled or entered only whitespace.
            string reason = AskReason();
            if (reason == null) return false;
            // Set only after both dialogs succeeded, so a cancelled reason leaves the signer
            // unchanged.
            signer.Position = position;

            byte[] xml;
            string fileId;
            string error;
            if (!EdoLiteBuyerTitle.TryBuildClarification(seller, signer, reason, out xml, out fileId, out error))
            {
                AppLogs.MessageLog(error, ELogStatus.Warning, true);
                return false;
            }

            string createdId;
            if (!PostXml(EdoRoot + "/incoming-documents/xml/uvtoch", fileId, row.OperatorId, xml, out createdId))
                return false;
            int signed;
            return SignPendingReceipts(row.OperatorId, out signed);
        }
        #endregion

        #region API и сертификат
        /// <summary>
        /// Sends a built XML with its detached signature as multipart form data: the file as
        /// "content", plus "doc_id" and "signature". createdId holds the id read from a 2xx
        /// response.
        /// </summary>
        private bool PostXml(string url, string fileId, string documentId, byte[] xml, out string createdId)
        {
            createdId = string.Empty;
            // The signature is made over the exact bytes uploaded below, so the XML must not be
            // changed between these two steps.
            string signature = SignDetached(xml);
            if (string.IsNullOrWhiteSpace(signature)) return false;
            try
            {
                var client = new RestClient(url);
                // RestSharp timeouts are in milliseconds: 120000 is two minutes.
                client.Timeout = 120000;
                var request = new RestRequest(Method.POST);
                request.AlwaysMultipartFormData = true;
                request.AddHeader("Authorization", "Bearer " + token);
                request.AddFile("content", xml, fileId + ".xml", "text/xml");
                request.AddParameter("doc_id", documentId);
                request.AddParameter("signature", signature);
                var response = client.Execute(request);
                if ((int)response.StatusCode < 200 || (int)response.StatusCode >= 300)
                {
                    LogHttp("отправка документа", response);
                    return false;
                }
                // ReadId gives an empty string when the body holds no id; the call still succeeds.
                createdId = ReadId(response.Content);
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭДО Лайт: отправка документа.", ELogStatus.Critical, false, true);
                return false;
            }
        }

        /// <summary>
        /// Posts a base64 detached signature as a plain-text body; the Content-Encoding header
        /// marks the body as base64 text.
        /// </summary>
        private bool PostSignature(string url, string signature)
        {
            try
            {
                var client = new RestClient(url);
                client.Timeout = 120000;
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", "Bearer " + token);
                request.AddHeader("Content-Encoding", "base64");
                request.AddParameter("text/plain", signature, ParameterType.RequestBody);
                var response = client.Execute(request);
                if ((int)response.StatusCode < 200 || (int)response.StatusCode >= 300)
                {
                    LogHttp("подпись квитанции", response);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭДО Лайт: подпись квитанции.", ELogStatus.Critical, false, true);
                return false;
            }
        }

        /// <summary>
        /// Signs in by challenge: GET auth/key returns a uuid and data string, the data is signed
        /// with an attached signature, and the base64 result is posted to simpleSignIn. The
        /// returned token is cached in token.
        /// </summary>
        private bool EnsureToken()
        {
            if (!string.IsNullOrWhiteSpace(token)) return true;
            // The signature over the challenge needs the certificate, so it is loaded here if the
            // constructor did not find it.
            if (certificate == null && !LoadCertificate()) return false;
            try
            {
                var client = new RestClient(ApiRoot + "/api/v3/true-api/auth/key");
                client.Timeout = 60000;
                var response = client.Execute(new RestRequest(Method.GET));
                if ((int)response.StatusCode < 200 || (int)response.StatusCode >= 300)
                {
                    LogHttp("запрос ключа", response);
                    return false;
                }
                var json = JsonConvert.DeserializeObject<JObject>(response.Content ?? "");
                string uuid = json?["uuid"]?.ToString();
                string data = json?["data"]?.ToString();
                if (string.IsNullOrWhiteSpace(uuid) || string.IsNullOrWhiteSpace(data))
                {
                    AppLogs.MessageLog("ЭДО Лайт: пустой ответ auth/key.", ELogStatus.Warning, true);
                    return false;
                }

                // Unlike event signatures this one is attached, so the server gets the signed data
                // inside the signature.
                byte[] signed = SignAttached(Encoding.UTF8.GetBytes(data));
                if (signed == null) return false;
                var body = new JObject();
                body["uuid"] = uuid;
                body["data"] = Convert.ToBase64String(signed);
                // Sent on every sign-in; its meaning is set by the server.
                body["unitedToken"] = true;
                // With the power-of-attorney setting on, the organisation's INN is required and
                // sent; a blank INN stops sign-in before the request.
                if (CurrentSettings_v2.IsMCHD)
                {
                    if (string.IsNullOrWhiteSpace(CurrentSettings_v2.INN_Org))
                    {
                        AppLogs.MessageLog("Для подписания по МЧД укажите ИНН организации в карточке ЭДО.",
                                           ELogStatus.Warning, true);
                        return false;
                    }
                    body["inn"] = CurrentSettings_v2.INN_Org.Trim();
                }

                var tokenRequest = new RestClient(ApiRoot + "/api/v3/true-api/auth/simpleSignIn");
                tokenRequest.Timeout = 60000;
                var request = new RestRequest(Method.POST);
                request.AddParameter("application/json", body.ToString(Newtonsoft.Json.Formatting.None),
                                    ParameterType.RequestBody);
                var result = tokenRequest.Execute(request);
                if ((int)result.StatusCode < 200 || (int)result.StatusCode >= 300)
                {
                    LogHttp("получение токена", result);
                    return false;
                }
                var auth = JsonConvert.DeserializeObject<JObject>(result.Content ?? "");
                // A non-empty error_message is logged as given and no token is stored.
                if (!string.IsNullOrWhiteSpace(auth?["error_message"]?.ToString()))
                {
                    AppLogs.MessageLog(auth["error_message"].ToString(), ELogStatus.Warning, true);
                    return false;
                }
                // "uuidToken" is preferred; "token" is the fallback field.
                token = auth?["uuidToken"]?.ToString();
                if (string.IsNullOrWhiteSpace(token))
                    token = auth?["token"]?.ToString();
                if (string.IsNullOrWhiteSpace(token))
                {
                    AppLogs.MessageLog("ЭДО Лайт: токен не получен.", ELogStatus.Warning, true);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭДО Лайт: авторизация.", ELogStatus.Critical, false, true);
                return false;
            }
        }

        /// <summary>
        /// Looks up the certificate by thumbprint in the current user's personal store and fills
        /// certificate, certDate, selectCert and signer from the first match.
        /// </summary>
        private bool LoadCertificate()
        {
            // Spaces are removed so a thumbprint copied with spaces still matches the store's
            // form, which has none.
            string thumbprint = (CurrentSettings_v2.EDOCertificate ?? string.Empty).Replace(" ", string.Empty);
            if (string.IsNullOrWhiteSpace(thumbprint))
            {
                selectCert = "Сертификат не выбран";
                return false;
            }
            try
            {
                var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    // The comparison ignores case, so upper- and lower-case hex thumbprints both
                    // match.
                    if (!string.Equals(cert.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase))
                        continue;
                    certificate = cert;
                    certDate = cert.NotAfter;
                    // Format(true) puts each subject attribute on its own line, which is the shape
                    // SubjectValue splits on.
                    string subject = cert.SubjectName.Format(true);
                    selectCert = SubjectValue(subject, "CN=");
                    if (string.IsNullOrWhiteSpace(selectCert)) selectCert = thumbprint;
                    // The signer is replaced only when a certificate is found; otherwise the
                    // previous one stays.
                    signer = ReadSigner(subject);
                    store.Close();
                    return true;
                }
                store.Close();
                AppLogs.MessageLog("Сертификат ЭДО не найден в хранилище пользователя.",
                                   ELogStatus.Warning, true);
                return false;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭДО Лайт: чтение сертификата.", ELogStatus.Critical, false, true);
                return false;
            }
        }

        /// <summary>
        /// Maps certificate subject attributes to signer fields. The given-name attribute holds
        /// first and middle names separated by spaces: "A B C" gives first name "A" and middle name
        /// "B C".
        /// </summary>
        private static EdoLiteSigner ReadSigner(string subject)
        {
            string[] names = (SubjectValue(subject, "G=") ?? string.Empty)
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return new EdoLiteSigner
            {
                LastName = SubjectValue(subject, "SN="),
                FirstName = names.Length > 0 ? names[0] : string.Empty,
                MiddleName = names.Length > 1 ? string.Join(" ", names.Skip(1)) : string.Empty,
                SuggestedPosition = SubjectValue(subject, "T="),
                EconomicName = First(SubjectValue(subject, "O="), SubjectValue(subject, "CN=")),
                Inn = First(SubjectValue(subject, "ИНН ЮЛ="), SubjectValue(subject, "INNLE="),
                            SubjectValue(subject, "ИНН="), SubjectValue(subject, "INN=")),
                Kpp = SubjectValue(subject, "КПП=")
            };
        }
        #endregion

        #region Диалоги
        /// <summary>
        /// Shows the position dialog, prefilled with the last confirmed position or else the
        /// certificate's title, and remembers the accepted value for later calls.
        /// </summary>
        private bool AskPosition()
        {
            using (var dlg = new fSignerPosition(string.IsNullOrWhiteSpace(position)
                                                 ? signer.SuggestedPosition : position))
            {
                // With no active form the dialog opens without an owner.
                Form owner = Form.ActiveForm;
                bool accepted = owner == null ? dlg.ShowDialog() == DialogResult.OK
                                : dlg.ShowDialog(owner) == DialogResult.OK;
                // A cancelled dialog is logged and aborts the signing flow that called it.
                if (!accepted)
                {
                    AppLogs.MessageLog("Подписание отменено: должность не указана",
                                       ELogStatus.Critical, false);
                    return false;
                }
                position = dlg.Position;
                return true;
            }
        }

        /// <summary>
        /// Builds a small modal form in code for the clarification text, capped at 1000 characters.
        /// It returns the trimmed text, or null when the user cancels or leaves it blank.
        /// </summary>
        private static string AskReason()
        {
            using (var form = new Form())
            using (var label = new Label { Text = "Текст уточнения", Location = new Point(16, 16), AutoSize = true })
            using (var text = new TextBox { Location = new Point(16, 42), Size = new Size(428, 24), MaxLength = 1000 })
            using (var ok = new Button { Text = "ОК", DialogResult = DialogResult.OK, Location = new Point(16, 110), Size = new Size(180, 40) })
            using (var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Location = new Point(264, 110), Size = new Size(180, 40) })
            {
                form.Text = "Уведомление об уточнении";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ClientSize = new Size(460, 180);
                form.Font = new Font("Verdana", 9F);
                form.Controls.Add(label);
                form.Controls.Add(text);
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                // Enter triggers OK and Escape triggers Cancel.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                Form owner = Form.ActiveForm;
                bool accepted = owner == null ? form.ShowDialog() == DialogResult.OK
                                : form.ShowDialog(owner) == DialogResult.OK;
                if (!accepted)
                    return null;
                // Blank text is logged as a cancellation, so the caller sees the same null as for
                // Cancel.
                if (string.IsNullOrWhiteSpace(text.Text))
                {
                    AppLogs.MessageLog("Подписание отменено: не указан текст уточнения.",
                                       ELogStatus.Critical, true);
                    return null;
                }
                return text.Text.Trim();
            }
        }
        #endregion

        #region КриптоПро и HTTP
        /// <summary>
        /// Base64 text of a detached signature, or null when signing failed.
        /// </summary>
        private string SignDetached(byte[] data)
        {
            byte[] signature = SignCsptest(data, true);
            return signature == null ? null : Convert.ToBase64String(signature);
        }

        /// <summary>
        /// Raw bytes of an attached signature, or null when signing failed.
        /// </summary>
        private byte[] SignAttached(byte[] data)
        {
            return SignCsptest(data, false);
        }

        /// <summary>
        /// Signs through an external csptest.exe: the data goes to a uniquely named temp file, the
        /// tool writes a signature file, and both files are deleted afterwards. The certificate is
        /// selected by thumbprint.
        /// </summary>
        private byte[] SignCsptest(byte[] data, bool detached)
        {
            if (certificate == null) return null;
            // The tool's folder comes from the crypto provider's uninstall registry entry; without
            // it nothing can be signed.
            string path = CryptoProPath();
            if (string.IsNullOrWhiteSpace(path))
            {
                AppLogs.MessageLog("КриптоПро не найден.", ELogStatus.Warning, true);
                return null;
            }

            // A new GUID per call keeps concurrent signatures from sharing files; output reuses
            // the name with ".sig" added.
            string input = Path.Combine("C:\\Windows\\Temp", "edolite_" + Guid.NewGuid().ToString("N") + ".bin");
            string output = input + ".sig";
            try
            {
                File.WriteAllBytes(input, data);
                string options = detached ? "-detached " : string.Empty;
                // cmd.exe first changes into the install folder so csptest.exe is found there;
                // "-detached" is inserted only for detached signatures.
                string args = string.Format(
                    "/c cd /d \"{0}\" & csptest.exe -sfsign -sign -add {1}-in \"{2}\" -out \"{3}\" -my {4}",
                    path, options, input, output, certificate.Thumbprint.Replace(" ", string.Empty));
                var process = new Process { StartInfo = { UseShellExecute = false, FileName = "cmd.exe", Arguments = args, CreateNoWindow = true } };
                process.Start();
                // The exit code is not checked; success is judged only by whether the output file
                // exists.
                process.WaitForExit();
                if (!File.Exists(output))
                {
                    AppLogs.MessageLog("ЭДО Лайт: файл подписи не создан.", ELogStatus.Warning, true);
                    return null;
                }
                byte[] raw = File.ReadAllBytes(output);
                try
                {
                    // The tool may write the signature as base64 text; line breaks and spaces are
                    // removed before decoding.
                    string text = Encoding.ASCII.GetString(raw).Trim()
                        .Replace("\r", string.Empty).Replace("\n", string.Empty).Replace(" ", string.Empty);
                    return Convert.FromBase64String(text);
                }
                catch { return raw; }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭДО Лайт: подпись КриптоПро.", ELogStatus.Critical, false, true);
                return null;
            }
            finally
            {
                // Cleanup errors are ignored so they cannot replace the result already returned.
                try { if (File.Exists(input)) File.Delete(input); } catch { }
                try { if (File.Exists(output)) File.Delete(output); } catch { }
            }
        }

        /// <summary>
        /// GETs a URL with the cached token when one exists. raw and text are filled before the
        /// status check, so callers get the body even on a non-2xx response, though the result is
        /// then false.
        /// </summary>
        private bool TryGet(string url, out string text, out byte[] raw)
        {
            text = string.Empty;
            raw = null;
            try
            {
                var client = new RestClient(url);
                client.Timeout = 120000;
                var request = new RestRequest(Method.GET);
                if (!string.IsNullOrWhiteSpace(token))
                    request.AddHeader("Authorization", "Bearer " + token);
                var response = client.Execute(request);
                raw = response.RawBytes;
                text = response.Content;
                int code = (int)response.StatusCode;
                if (code < 200 || code >= 300)
                {
                    LogHttp(url, response);
                    return false;
                }
                // Binary responses with no text are decoded as XML text.
                if (string.IsNullOrEmpty(text) && raw != null && raw.Length > 0)
                    text = DecodeXml(raw);
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭДО Лайт: " + url, ELogStatus.Critical, false, true);
                return false;
            }
        }

        /// <summary>
        /// Logs status code and name plus at most the first 500 characters of the body, or the
        /// transport error message when there is no body.
        /// </summary>
        private static void LogHttp(string action, IRestResponse response)
        {
            string body = response?.Content ?? response?.ErrorMessage ?? string.Empty;
            if (body.Length > 500) body = body.Substring(0, 500);
            string status = response == null ? "нет ответа" : ((int)response.StatusCode).ToString()
                            + " " + response.StatusCode.ToString();
            AppLogs.MessageLog("ЭДО Лайт, " + action + ": " + status
                               + (string.IsNullOrWhiteSpace(body) ? string.Empty : "\n" + body),
                               ELogStatus.Warning, true);
        }

        /// <summary>
        /// Reads "items" from an events list into id pairs; items missing either the event id or
        /// the nested document id are dropped.
        /// </summary>
        private static List<EdoLiteEvent> ParseEvents(string body)
        {
            var result = new List<EdoLiteEvent>();
            if (string.IsNullOrWhiteSpace(body)) return result;
            var json = JObject.Parse(body);
            // A missing or non-array "items" gives an empty list.
            JArray array = json["items"] as JArray ?? new JArray();
            foreach (var item in array)
            {
                result.Add(new EdoLiteEvent
                {
                    Id = item["id"]?.ToString(),
                    DocumentId = item["document"]?["id"]?.ToString()
                });
            }
            return result.Where(x => !string.IsNullOrWhiteSpace(x.Id)
                                     && !string.IsNullOrWhiteSpace(x.DocumentId)).ToList();
        }

        /// <summary>
        /// Returns "event_id", else "id", else empty; a body that is not JSON also gives empty.
        /// </summary>
        private static string ReadId(string body)
        {
            if (string.IsNullOrWhiteSpace(body)) return string.Empty;
            try
            {
                var json = JObject.Parse(body);
                return json["event_id"]?.ToString() ?? json["id"]?.ToString() ?? string.Empty;
            }
            catch { return string.Empty; }
        }

        private class EdoLiteEvent
        {
            public string Id { get; set; }
            public string DocumentId { get; set; }
        }

        /// <summary>
        /// Picks the text encoding from the XML declaration: the first 250 bytes are read as
        /// Windows-1251, and UTF-8 is used if "utf-8" appears there, e.g. in encoding="utf-8".
        /// Otherwise the whole text is decoded as Windows-1251.
        /// </summary>
        private static string DecodeXml(byte[] raw)
        {
            if (raw == null || raw.Length == 0) return string.Empty;
            Encoding encoding = Encoding.GetEncoding(1251);
            string head = encoding.GetString(raw, 0, Math.Min(raw.Length, 250));
            if (head.IndexOf("utf-8", StringComparison.OrdinalIgnoreCase) >= 0)
                encoding = Encoding.UTF8;
            return encoding.GetString(raw);
        }

        /// <summary>
        /// Normalises a .p7s to base64 text: a file that already holds base64 longer than 20
        /// characters is returned cleaned, and anything else is treated as binary and encoded.
        /// </summary>
        private static string ToBase64Signature(byte[] raw)
        {
            string text = Encoding.ASCII.GetString(raw).Trim()
                .Replace("\r", string.Empty).Replace("\n", string.Empty)
                .Replace(" ", string.Empty);
            try
            {
                Convert.FromBase64String(text);
                if (text.Length > 20) return text;
            }
            catch { }
            return Convert.ToBase64String(raw);
        }

        /// <summary>
        /// Copies a ZIP entry into memory, because the entry stream is only readable while the
        /// archive is open.
        /// </summary>
        private static byte[] ReadEntry(ZipArchiveEntry entry)
        {
            using (var stream = entry.Open())
            using (var mem = new MemoryStream())
            {
                stream.CopyTo(mem);
                return mem.ToArray();
            }
        }

        /// <summary>
        /// Searches both the 64-bit and 32-bit uninstall registry views for the crypto provider's
        /// entry by its display name in either spelling. It returns the first non-blank
        /// InstallLocation, or null.
        /// </summary>
        private static string CryptoProPath()
        {
            foreach (RegistryView view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
            using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            using (RegistryKey uninstall = root.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
            {
                // A view without the Uninstall key is skipped.
                if (uninstall == null) continue;
                foreach (string name in uninstall.GetSubKeyNames())
                using (RegistryKey key = uninstall.OpenSubKey(name))
                {
                    string display = key?.GetValue("DisplayName")?.ToString();
                    if (display == "КриптоПро CSP" || display == "CryptoPro CSP")
                    {
                        string path = key.GetValue("InstallLocation") as string;
                        if (!string.IsNullOrWhiteSpace(path)) return path;
                    }
                }
            }
            return null;
        }
        #endregion

        #region Преобразования
        /// <summary>
        /// Host of the test or production contour, picked by the EDO test setting.
        /// </summary>
        private string ApiRoot
        {
            get
            {
                return CurrentSettings_v2.EDOIsTestContur
                    ? CurrentSettings_v2.HostChzTest
                    : CurrentSettings_v2.HostChz;
            }
        }

        /// <summary>
        /// ELK endpoints serve the document list, content and card.
        /// </summary>
        private string ElkRoot { get { return ApiRoot + "/api/v3/true-api/elk"; } }
        /// <summary>
        /// EDO endpoints serve unsigned events, their signatures, and the title and clarification
        /// uploads.
        /// </summary>
        private string EdoRoot { get { return ApiRoot + "/api/v3/true-api/edo"; } }

        /// <summary>
        /// Result of Describe for one numeric document type: kind, display type, invoice function,
        /// whether a buyer title is expected, and whether the document is a UPDI.
        /// </summary>
        private class EdoLiteTypeInfo
        {
            public EdoLiteTypeInfo(EdoLiteKind kind, string typeName, string function, bool needsTitle, bool isUpdi)
            {
                Kind = kind;
                TypeName = typeName;
                Function = function;
                NeedsTitle = needsTitle;
                IsUpdi = isUpdi;
            }
            public EdoLiteKind Kind { get; }
            public string TypeName { get; }
            public string Function { get; }
            public bool NeedsTitle { get; }
            public bool IsUpdi { get; }
        }

        /// <summary>
        /// Sets IsClosed and IsRejected from the operator status: 4, 61 and 63 close the row
        /// without rejection; 5, 15, 18, 62 and 65 close it as rejected; all other statuses leave
        /// both false.
        /// </summary>
        private static void ApplyClosed(ItemDocumentsEdoLite row)
        {
            switch (row.OperatorStatus)
            {
                case 4:
                case 61:
                case 63:
                    row.IsClosed = true;
                    row.IsRejected = false;
                    return;

                case 5:
                case 15:
                case 18:
                case 62:
                case 65:
                    row.IsClosed = true;
                    row.IsRejected = true;
                    return;

                default:
                    row.IsClosed = false;
                    row.IsRejected = false;
                    return;
            }
        }

        /// <summary>
        /// Display text for operator statuses; unknown codes are shown as their number, e.g. 65
        /// gives "65".
        /// </summary>
        private static string StatusText(int status)
        {
            switch (status)
            {
                case 0: return "Черновик";
                case 1: return "Отправлен";
                case 2: return "Доставлен";
                case 3: return "Требуется подпись";
                case 4: return "Подписан";
                case 5: return "Отклонен";
                case 7: return "Уточнен";
                case 8: return "Требуется уточнение";
                case 11: return "Ожидается отправка";
                case 12: return "Просмотрен";
                case 13: return "Требуется подпись";
                case 14: return "Ожидается уточнение";
                case 15: return "Отклонен";
                case 16: return "Ожидается аннулирование";
                case 17: return "Требуется аннулирование";
                case 18: return "Аннулирован";
                case 19: return "Отказ в аннулировании";
                case 61: return "Принят в ГИС МТ";
                case 62: return "Не принят в ГИС МТ";
                case 63: return "Отправка в ГИС МТ";
                default: return status.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Maps a numeric document type to its kind and function; codes in each pair map alike. The
        /// 800-range gives UPDI entries. СЧФ entries need no buyer title, and unknown codes give
        /// Other with empty names.
        /// </summary>
        private static EdoLiteTypeInfo Describe(int type)
        {
            switch (type)
            {
                case 500: case 520: return new EdoLiteTypeInfo(EdoLiteKind.Upd, "УПД", "ДОП", true, false);
                case 504: case 524: return new EdoLiteTypeInfo(EdoLiteKind.Upd, "УПД", "СЧФДОП", true, false);
                case 502: case 522: return new EdoLiteTypeInfo(EdoLiteKind.Upd, "УПД", "СЧФ", false, false);
                case 800: case 820: return new EdoLiteTypeInfo(EdoLiteKind.Upd, "УПД", "ДОП", true, true);
                case 804: case 824: return new EdoLiteTypeInfo(EdoLiteKind.Upd, "УПД", "СЧФДОП", true, true);
                case 802: case 822: return new EdoLiteTypeInfo(EdoLiteKind.Upd, "УПД", "СЧФ", false, true);
                case 200: case 400: case 600: case 700: return new EdoLiteTypeInfo(EdoLiteKind.Ukd, "УКД", "ДИС", false, false);
                case 202: case 602: case 702: return new EdoLiteTypeInfo(EdoLiteKind.Ukd, "УКД", "КСЧФ", false, false);
                case 204: case 604: case 704: return new EdoLiteTypeInfo(EdoLiteKind.Ukd, "УКД", "КСЧФДИС", false, false);
                default: return new EdoLiteTypeInfo(EdoLiteKind.Other, string.Empty, string.Empty, false, false);
            }
        }

        /// <summary>
        /// Formats either an eight-digit yyyyMMdd number or a Unix time as dd.MM.yyyy; null, zero
        /// and negative values give an empty string.
        /// </summary>
        private static string FormatDate(long? unix)
        {
            if (!unix.HasValue || unix.Value <= 0) return string.Empty;
            long value = unix.Value;
            // Values in this range are read as yyyyMMdd digits and only reordered, with no
            // time-zone shift.
            if (value >= 20000101 && value <= 21001231)
            {
                string raw = value.ToString(CultureInfo.InvariantCulture);
                return raw.Substring(6, 2) + "." + raw.Substring(4, 2) + "." + raw.Substring(0, 4);
            }
            try
            {
                // Values above ten digits are taken as milliseconds: 1700000000000 becomes
                // 1700000000 seconds.
                if (value > 9999999999L) value = value / 1000;
                // Unix times are converted to the machine's local time before the date is taken.
                var date = DateTimeOffset.FromUnixTimeSeconds(value).LocalDateTime;
                return date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// Two decimals with a dot separator regardless of culture: 1234.5 gives "1234.50"; null
        /// gives an empty string.
        /// </summary>
        private static string Money(decimal? value)
        {
            return value.HasValue ? value.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// Returns the first non-blank value, trimmed, or an empty string when all are blank.
        /// </summary>
        private static string First(params string[] values)
        {
            foreach (string value in values)
                if (!string.IsNullOrWhiteSpace(value))
                    return value.Trim();
            return string.Empty;
        }

        /// <summary>
        /// Finds the first subject line starting with key, ignoring case, and returns the rest
        /// trimmed and without surrounding quotes. "O=" does not match an "OU=" line because the
        /// prefix includes '='.
        /// </summary>
        private static string SubjectValue(string subject, string key)
        {
            if (string.IsNullOrEmpty(subject)) return string.Empty;
            foreach (string part in subject.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string text = part.Trim();
                if (text.StartsWith(key, StringComparison.OrdinalIgnoreCase))
                    return text.Substring(key.Length).Trim().Trim('"');
            }
            return string.Empty;
        }

        /// <summary>
        /// Shape of one list page as deserialized by LoadIncoming; property names follow the JSON
        /// fields.
        /// </summary>
        private class EdoLitePage
        {
            public List<EdoLiteGroup> items { get; set; }
            public bool has_next_page { get; set; }
        }

        /// <summary>
        /// A listed group. Its own fields serve as fallbacks when a nested document lacks them, and
        /// as the seller document when no nested one qualifies.
        /// </summary>
        private class EdoLiteGroup
        {
            public string id { get; set; }
            public long? created_at { get; set; }
            public long? date { get; set; }
            public string number { get; set; }
            /// <summary>
            /// Status 0 here makes AddGroup use the seller document's status instead.
            /// </summary>
            public int status { get; set; }
            public decimal? total_price { get; set; }
            public decimal? total_vat_amount { get; set; }
            public int type { get; set; }
            public EdoLiteParty sender { get; set; }
            public List<EdoLiteDoc> documents { get; set; }
        }

        private class EdoLiteDoc
        {
            public string id { get; set; }
            public long? created_at { get; set; }
            public long? date { get; set; }
            public string number { get; set; }
            public int status { get; set; }
            public decimal? total_price { get; set; }
            public decimal? total_vat_amount { get; set; }
            public int type { get; set; }
        }

        private class EdoLiteParty
        {
            public string inn { get; set; }
            public string kpp { get; set; }
            public string name { get; set; }
            public EdoLiteFio fio { get; set; }
            /// <summary>
            /// The organisation name if present, otherwise the non-blank parts of fio in last,
            /// first, middle order joined by spaces.
            /// </summary>
            public string DisplayName
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(name)) return name;
                    if (fio == null) return string.Empty;
                    return string.Join(" ", new[] { fio.last, fio.first, fio.middle }
                        .Where(x => !string.IsNullOrWhiteSpace(x)));
                }
            }
        }

        private class EdoLiteFio
        {
            public string last { get; set; }
            public string first { get; set; }
            public string middle { get; set; }
        }
        #endregion
    }
}
