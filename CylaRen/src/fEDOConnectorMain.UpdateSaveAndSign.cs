/*
 * Refreshes, saves and signs electronic documents shown in the form's grids, choosing the path for
 * each action from CurrentSettings_v2.EDOProvider. Most work goes through the shared methods
 * object: callers place a document in fields such as methods.doc or methods.BaseOutDoc, or ask it
 * to fetch content, then read results back from methods.documentsJson, documentContent or
 * documentContentByte. After a change, the matching list entry is replaced and its binding source
 * and grid are refreshed so the row shows the new state. Signing starts at SignDoc(bool), which
 * picks the grid from the selected tab, checks the row's StatusBaseInt and hands off to a
 * per-provider method.
 */
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace CylaRen
{
    public partial class fEDOConnectorMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds one Platforma row from JSON already held in methods.documentsJson; this method
        /// does not fetch it. Returns false, after showing a message, when that text is empty,
        /// equals "Error", is an API error object or fails to deserialize. An empty JSON array
        /// skips the loop and still returns true.
        /// </summary>
        private bool UpdatePlatforma(Models.ModelsPlatforma.ItemDocumentsPlatforma row)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(methods.documentsJson) || methods.documentsJson == "Error")
                {
                    AppLogs.MessageLog(
                        "Не удалось обновить документ с Платформы ЭДО. Закройте модуль ЭДО и откройте снова, затем повторите действие.",
                        ELogStatus.Critical,
                        true);
                    return false;
                }
                // The error check runs before deserializing, because an error object is not the
                // array of documents the next line expects.
                if (IsPlatformaApiErrorJson(methods.documentsJson))
                {
                    AppLogs.MessageLog(
                        FormatPlatformaApiError(methods.documentsJson),
                        ELogStatus.Critical,
                        true);
                    return false;
                }
                var collection = Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<Models.ModelsPlatforma.ItemDocumentsPlatforma>>(methods.documentsJson);
                if (collection == null) return false;
                // Only the first item is used; the break at the end of the body ends the loop
                // after one pass.
                foreach (var c in collection)
                {
                    if (row.type == "UNFORMALIZED")
                    {
                        // Unformalized documents live in their own list and grid, so the target
                        // list is chosen from the row's type, not from the item received.
                        var index = listUnFormalDocumentsPlatforma.IndexOf(listUnFormalDocumentsPlatforma.FirstOrDefault(x => x.id == row.id));
                        listUnFormalDocumentsPlatforma[index] = c;
                        // The freshly received item replaces the list entry, and these local
                        // values are then copied from the passed row so they are not lost with the
                        // replaced object.
                        listUnFormalDocumentsPlatforma[index].BaseDocNumer = row.BaseDocNumer;
                        listUnFormalDocumentsPlatforma[index].StatusBaseInt = row.StatusBaseInt;
                        listUnFormalDocumentsPlatforma[index].UnformalSellerName = row.UnformalSellerName;
                        listUnFormalDocumentsPlatforma[index].Status = c.Status;
                        // Both the currency manager and the grid are refreshed so the bound row
                        // redraws with the replaced object.
                        bsUnFormalDocs.CurrencyManager.Refresh();
                        dgvUnFormalDocs.Refresh();
                    }
                    else
                    {
                        var index = listFormalDocumentsPlatforma.IndexOf(listFormalDocumentsPlatforma.FirstOrDefault(x => x.id == row.id));
                        listFormalDocumentsPlatforma[index] = c;
                        listFormalDocumentsPlatforma[index].BaseDocNumer = row.BaseDocNumer;
                        listFormalDocumentsPlatforma[index].StatusBaseInt = row.StatusBaseInt;
                        bsFormalDocs.CurrencyManager.Refresh();
                        dgvFormalDocs.Refresh();
                    }
                    break;
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(
                    "Не удалось обновить документ с Платформы ЭДО.\n" + ex.Message,
                    ELogStatus.Critical,
                    true);
                return false;
            }
        }

        /// <summary>
        /// Recognizes an API error body: a JSON object, possibly after leading whitespace, with a
        /// "timestamp" key and an integer "status". For example, {"timestamp":"...","status":401}
        /// gives true, while a document array starting with "[" gives false without being parsed.
        /// Text that fails to parse also gives false.
        /// </summary>
        private static bool IsPlatformaApiErrorJson(string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return false;
            try
            {
                var trimmed = json.TrimStart();
                if (!trimmed.StartsWith("{")) return false;
                var obj = Newtonsoft.Json.Linq.JObject.Parse(json);
                return obj["timestamp"] != null
                    && obj["status"] != null
                    && obj["status"].Type == Newtonsoft.Json.Linq.JTokenType.Integer;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Turns an error body into a message for the user. The API text is "message", or "error"
        /// when "message" is blank, and both it and the status go to MapPlatformaErrorToUserText. A
        /// null result from that map, a null deserialization or any exception falls through to the
        /// same generic message at the end.
        /// </summary>
        private static string FormatPlatformaApiError(string json)
        {
            try
            {
                var error = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.UserRegistration.RegUserAnswer>(json);
                if (error == null)
                    return "Не удалось обновить документ в ЭДО. Закройте модуль ЭДО и откройте снова, затем повторите действие.";

                var technical = string.IsNullOrWhiteSpace(error.message) ? error.error : error.message;
                var userFriendly = MapPlatformaErrorToUserText(error.status, technical);
                if (!string.IsNullOrWhiteSpace(userFriendly))
                    return userFriendly;
            }
            catch
            {
                // ignored
            }

            return "Не удалось обновить документ в ЭДО. Закройте модуль ЭДО и откройте снова, затем повторите действие.";
        }

        /// <summary>
        /// Checks run in a fixed order and the first match wins, comparing the status code or a
        /// lowercased substring of the API text. For example, status 500 with a message containing
        /// "Forbidden" gets the access text, because the 403 check comes before the 5xx check;
        /// status 400 with "Not Found" gets the not-found text. A status below 400 with no matching
        /// phrase returns null.
        /// </summary>
        private static string MapPlatformaErrorToUserText(int status, string apiMessage)
        {
            // A null message becomes an empty string, so the Contains checks below never see null.
            var msg = (apiMessage ?? "").Trim().ToLowerInvariant();

            if (status == 401 || msg.Contains("can't get edm authorization") || msg.Contains("unauthorized"))
                return "Сессия ЭДО на Платформе прервалась. Закройте модуль ЭДО и откройте снова, затем повторите подписание.";

            if (status == 403 || msg.Contains("forbidden") || msg.Contains("access denied"))
                return "Нет доступа к документу в ЭДО. Проверьте права и настройки подключения к Платформе.";

            if (status == 404 || msg.Contains("not found"))
                return "Документ не найден в ЭДО. Обновите список документов и попробуйте снова.";

            if (status == 409 || msg.Contains("conflict"))
                return "Документ уже обработан или изменил статус. Обновите список документов и проверьте текущее состояние.";

            if (status >= 500 || msg.Contains("server_error") || msg.Contains("client is shutting down"))
                return "Сервис Платформы ЭДО временно недоступен. Подождите несколько минут и повторите действие.";

            // Any other 4xx code, such as 400 or 422 with no known phrase, gets the generic
            // request-failed text.
            if (status >= 400)
                return "Не удалось выполнить запрос к Платформе ЭДО. Закройте модуль ЭДО и откройте снова, затем повторите действие.";

            return null;
        }

        /// <summary>
        /// Replaces a Potok list entry with the newer row, keeping the document number, base
        /// status, sum and VAT from the entry being replaced.
        /// </summary>
        private void UpdatePotok(Models.ModelsPotok.Datum row)
        {
            var index = listFormalDocumentsPotok.IndexOf(listFormalDocumentsPotok.FirstOrDefault(x => x.id == row.id));
            // The old entry is read before the assignment below, since after it the index holds
            // the new row and the old values would be gone.
            var item = listFormalDocumentsPotok[index];
            listFormalDocumentsPotok[index] = row;
            listFormalDocumentsPotok[index].BaseDocNumer = item.BaseDocNumer;
            listFormalDocumentsPotok[index].StatusBaseInt = item.StatusBaseInt;
            listFormalDocumentsPotok[index].sum = item.sum;
            listFormalDocumentsPotok[index].vat = item.vat;
            var statusEDO = listFormalDocumentsPotok[index].statusEDO;
            // If the EDO status, as a string, appears in any completed group's idList, the base
            // status becomes SigningApproved; otherwise the kept status stays.
            foreach (var com in methods.DocStatus.completed)
            {
                if (com.idList.Contains(statusEDO.ToString()))
                    listFormalDocumentsPotok[index].StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningApproved;
            }
            bsFormalDocs.CurrencyManager.Refresh();
            dgvFormalDocs.Refresh();
        }

        /// <summary>
        /// Saves the current formal document's XML under a new GUID file name in the SavedXML
        /// folder, so each save makes a new file. The folder is created before the current row is
        /// checked.
        /// </summary>
        private void tsmiSaveXML_Click(object sender, EventArgs e)
        {
            var pathOut = Paths.GetPathEdo + "SavedXML\\";
            if (!Directory.Exists(pathOut))
                Directory.CreateDirectory(pathOut);
            var fileName = (pathOut + Guid.NewGuid().ToString() + ".xml");
            var bm = bsFormalDocs.Current;
            if (bm == null) return;
            var id = 0;
            // Each provider fetches content in its own way, but every branch leaves the text in
            // methods.documentContent, which is read below.
            switch (CurrentSettings_v2.EDOProvider)
            {
                case (int)EDOProviders.Platforma:
                    id = ((Models.ModelsPlatforma.ItemDocumentsPlatforma)bm).id;
                    methods.GetContentDoc(id, false, false);
                    break;
                case (int)EDOProviders.EdoLite:
                    methods.GetEdoLiteContent(((Models.ModelsEdoLite.ItemDocumentsEdoLite)bm).OperatorId);
                    break;
                case (int)EDOProviders.Potok:
                    id = ((Models.ModelsPotok.Datum)bm).id;
                    methods.GetContentDoc(id, false, false);
                    break;
            }
            var xmlDoc = methods.documentContent;
            if (string.IsNullOrWhiteSpace(xmlDoc))
            {
                AppLogs.MessageLog("Невозможно открыть документ, попробуйте обновить данные по документу " +
                    "И открыть его заново\n" +
                    "Правый клик мыши - обновить документ", ELogStatus.Warning, true);
                return;
            }
            // The text is loaded into an XmlDocument and saved from there rather than written
            // directly.
            XmlDocument xdocument = new XmlDocument();
            xdocument.LoadXml(xmlDoc);
            xdocument.Save(fileName);
            var dr = MessageBox.Show("Документ успешно сохранен. Открыть папку с файлом?", "TeltaRex ЭДО", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dr != DialogResult.Yes) { return; }
            // Passing a folder path to Process.Start opens it in the system shell.
            System.Diagnostics.Process.Start(pathOut);
        }

        /// <summary>
        /// Saves the printable form of the current formal document as a PDF named after the
        /// document id, so saving the same document again overwrites the file. EdoLite is refused
        /// first because it only returns XML.
        /// </summary>
        private void tsmiSavePDF_Click(object sender, EventArgs e)
        {
            if (CurrentSettings_v2.EDOProvider == (int)EDOProviders.EdoLite)
            {
                AppLogs.MessageLog("ЭДО Лайт отдает документ в XML. Печатную форму оператор не формирует.", ELogStatus.Warning, true);
                return;
            }

            var bm = bsFormalDocs.Current;
            if (bm == null) return;
            var id = 0;
            switch (CurrentSettings_v2.EDOProvider)
            {
                case (int)EDOProviders.Platforma:
                    id = ((Models.ModelsPlatforma.ItemDocumentsPlatforma)bm).id;
                    // Passing true as the second argument, where the XML save passes false, leaves
                    // the result in methods.documentContentByte.
                    methods.GetContentDoc(id, true, false);
                    break;
                case (int)EDOProviders.Potok:
                    id = ((Models.ModelsPotok.Datum)bm).id;
                    methods.GetContentDoc(id, true, false);
                    break;
            }
            // A null or empty byte array means nothing was produced, and no file is written.
            if (methods.documentContentByte == null || methods.documentContentByte.Length == 0)
            {
                AppLogs.MessageLog("Формирование печатной формы для данного документа невозможно.", ELogStatus.Critical, true);
                return;
            }
            var pathOut = Paths.GetPathEdo + "PDFDocs\\";
            if (!Directory.Exists(pathOut))
                Directory.CreateDirectory(pathOut);
            var fileName = pathOut + id.ToString() + ".pdf";
            File.WriteAllBytes(fileName, methods.documentContentByte);
            var dr = MessageBox.Show("Документ успешно сохранен. Открыть документ?", "TeltaRex ЭДО", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dr != DialogResult.Yes) { return; }
            System.Diagnostics.Process.Start(fileName);
        }

        private void btnSign_Click(object sender, EventArgs e)
        {
            SignDoc();
        }

        /// <summary>
        /// Entry point for signing; the selected tab's name decides which grid and list the row
        /// comes from. isNoPurchase skips the check that a formal document's acceptance was
        /// confirmed or rejected first.
        /// </summary>
        private void SignDoc(bool isNoPurchase = false)
        {
            if (tcMain.SelectedTab.Name == "tpFormalDoc")
            {
                object row = bsFormalDocs.Current;
                if (row == null) return;
                var rowId = 0;
                var rowStatusBaseInt = 0;
                // The status is read from the row before GetContentDoc runs, and the row is read
                // from the binding source again afterwards, because the check further down uses
                // that second read.
                switch (CurrentSettings_v2.EDOProvider)
                {
                    case (int)EDOProviders.Platforma:
                        rowId = ((Models.ModelsPlatforma.ItemDocumentsPlatforma)row).id;
                        rowStatusBaseInt = ((Models.ModelsPlatforma.ItemDocumentsPlatforma)row).StatusBaseInt;
                        methods.GetContentDoc(rowId, true, true);
                        row = bsFormalDocs.Current as Models.ModelsPlatforma.ItemDocumentsPlatforma;
                        break;
                    case (int)EDOProviders.EdoLite:
                        rowStatusBaseInt = ((Models.ModelsEdoLite.ItemDocumentsEdoLite)row).StatusBaseInt;
                        row = bsFormalDocs.Current as Models.ModelsEdoLite.ItemDocumentsEdoLite;
                        break;
                    case (int)EDOProviders.Potok:
                        rowId = ((Models.ModelsPotok.Datum)row).id;
                        rowStatusBaseInt = ((Models.ModelsPotok.Datum)row).StatusBaseInt;
                        methods.GetContentDoc(rowId, true, true);
                        row = bsFormalDocs.Current as Models.ModelsPotok.Datum;
                        break;
                    case (int)EDOProviders.None:
                        return;
                }
                // Rows already at SigningDenied or SigningApproved are finished and are left
                // without a message.
                if (rowStatusBaseInt == (int)EnumsEDO.StatusBaseDoc.SigningDenied || rowStatusBaseInt == (int)EnumsEDO.StatusBaseDoc.SigningApproved)
                    return;
                if (!isNoPurchase)
                {
                    // Any row that is neither a Platforma nor an EdoLite item is cast as a Potok
                    // item here.
                    var rowStatusBaseIntResult = row is Models.ModelsPlatforma.ItemDocumentsPlatforma ?
                    ((Models.ModelsPlatforma.ItemDocumentsPlatforma)row).StatusBaseInt :
                    row is Models.ModelsEdoLite.ItemDocumentsEdoLite ?
                    ((Models.ModelsEdoLite.ItemDocumentsEdoLite)row).StatusBaseInt :
                    ((Models.ModelsPotok.Datum)row).StatusBaseInt;
                    // A status of None means the user has not yet confirmed or rejected
                    // acceptance, so signing stops with a warning.
                    if (rowStatusBaseIntResult == (int)EnumsEDO.StatusBaseDoc.None)
                    {
                        AppLogs.MessageLog("Откройте документ и подтвердите или отклоните его принятие. " +
                            "Текущий статус документа не позволяет продолжить подписание", ELogStatus.Warning, true);
                        return;
                    }
                }
                SignDoc(row, isNoPurchase);
            }
            else if (tcMain.SelectedTab.Name == "tpUnFormalDoc")
            {
                // On the unformalized tab only Platforma signs; Potok shows an in-development
                // notice and other providers do nothing.
                switch (CurrentSettings_v2.EDOProvider)
                {
                    case (int)EDOProviders.Platforma:
                        {
                            var row = (Models.ModelsPlatforma.ItemDocumentsPlatforma)bsUnFormalDocs.Current;
                            if (row == null) return;
                            SignDoc(row);
                        }
                        break;
                    case (int)EDOProviders.Potok:
                        AppLogs.MessageLog("В настоящий момент функционал находится в разработке. Обратитесь к своему автоматизатору для получения дополнительных сведений", ELogStatus.Warning, true);
                        break;
                }
            }
            else if (tcMain.SelectedTab.Name == "tpBelarusDoc")
            {
                // Rows on this tab go straight to the dynamic overload, which casts them by
                // provider.
                object row = BstpBelarusDocs.Current;
                if (row == null) return;
                SignDoc(row);
            }
            else if (tcMain.SelectedTab.Name == "tpOutDoc")
            {
                // Outgoing documents are signed only for Platforma.
                if (CurrentSettings_v2.EDOProvider != (int)EDOProviders.Platforma)
                    return;
                if (dgvOutDocs.SelectedRows.Count == 0) return;
                var row = dgvOutDocs.SelectedRows[0];
                if (row == null) return;
                // The grid's bound item is taken as BaseOutDoc; on success only the grid is
                // refreshed to show its updated state.
                var selectedBaseOutDoc = row.DataBoundItem as BaseOutDoc;
                if (!SignOutDoc(selectedBaseOutDoc))
                {
                    AppLogs.MessageLog("Отправка документа прошла с ошибкой.", ELogStatus.Warning, true);
                    return;
                }
                dgvOutDocs.Refresh();
            }
        }
        /// <summary>
        /// Returns true without doing anything for providers other than Platforma, so callers treat
        /// that as success. Otherwise GetEDOOtpr is called on the document before it is handed to
        /// methods.BaseOutDoc, and the result of methods.SignOutDoc is returned.
        /// </summary>
        private bool SignOutDoc(BaseOutDoc selectedBaseOutDoc)
        {
            if (CurrentSettings_v2.EDOProvider != (int)EDOProviders.Platforma)
                return true;
            selectedBaseOutDoc.GetEDOOtpr();
            methods.BaseOutDoc = selectedBaseOutDoc;
            if (!methods.SignOutDoc()) return false;
            return true;

        }

        /// <summary>
        /// Sends the row to the signer for the current provider. The row is dynamic, so each cast
        /// is checked at run time and throws if the row's type does not match the provider. Only
        /// the Platforma and EdoLite paths receive isNoPurchase.
        /// </summary>
        private void SignDoc(dynamic row, bool isNoPurchase = false)
        {
            switch (CurrentSettings_v2.EDOProvider)
            {
                case (int)EDOProviders.Platforma:
                    SignPlatforma((Models.ModelsPlatforma.ItemDocumentsPlatforma)row, isNoPurchase);
                    break;
                case (int)EDOProviders.EdoLite:
                    SignEdoLite((Models.ModelsEdoLite.ItemDocumentsEdoLite)row, isNoPurchase);
                    break;
                case (int)EDOProviders.MinotecCtt:
                    SignCttBy((Models.ModelsCttBy.ItemDocumentsCtt)row);
                    break;
                case (int)EDOProviders.Bidmart:
                    SignBidmartBy((Models.ModelsBidmartBy.ItemDocumentsBidmart)row);
                    break;
                case (int)EDOProviders.Potok:
                    SignPotok((Models.ModelsPotok.Datum)row);
                    break;
            }
        }

        /// <summary>
        /// A closed document is only given its final status from IsRejected and is not signed
        /// again. Kinds other than Upd are signed as they are, without status changes.
        /// </summary>
        private void SignEdoLite(Models.ModelsEdoLite.ItemDocumentsEdoLite row, bool isNoPurchase)
        {
            if (row == null) return;
            if (row.IsClosed)
            {
                row.StatusBaseInt = row.IsRejected ? (int)EnumsEDO.StatusBaseDoc.SigningDenied : (int)EnumsEDO.StatusBaseDoc.SigningApproved;
                bsFormalDocs.CurrencyManager.Refresh();
                AppLogs.MessageLog("Документ уже обработан у оператора. Повторное подписание не требуется", ELogStatus.Warning, true);
                return;
            }

            if (row.Kind != Models.ModelsEdoLite.EdoLiteKind.Upd)
            {
                methods.doc = row;
                methods.SignInDoc();
                return;
            }

            // The intended outcome is set before signing: a denied or already cancelled document
            // becomes SigningCancelled, anything else SigningAgreement. methods.doc is assigned
            // after this, so it holds the row with that status.
            if (row.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.DocumentDenied || row.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.SigningCancelled)
                row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningCancelled;
            else
                row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningAgreement;

            methods.doc = row;
            // If signing fails the row keeps the intermediate status. On success SigningCancelled
            // becomes SigningDenied and SigningAgreement becomes SigningApproved, then the list is
            // reloaded.
            if (!methods.SignInDoc()) return;
            row.StatusBaseInt = row.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.SigningCancelled ? (int)EnumsEDO.StatusBaseDoc.SigningDenied : (int)EnumsEDO.StatusBaseDoc.SigningApproved;
            GetDocEdoLite();
        }

        /// <summary>
        /// Moves the row from a document decision to the matching signing status, then signs and
        /// refreshes the row.
        /// </summary>
        private void SignPotok(Models.ModelsPotok.Datum row)
        {
            methods.doc = row;
            // DocumentAgreement becomes SigningAgreement and DocumentDenied becomes
            // SigningCancelled; the other listed states, and any unlisted value, are left as they
            // are.
            switch (row.StatusBaseInt)
            {
                case (int)EnumsEDO.StatusBaseDoc.DocumentAgreement:
                    row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningAgreement; break;
                case (int)EnumsEDO.StatusBaseDoc.DocumentDenied:
                    row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningCancelled; break;
                case (int)EnumsEDO.StatusBaseDoc.SigningAgreement:
                    break;
                case (int)EnumsEDO.StatusBaseDoc.SigningApproved: break;
                case (int)EnumsEDO.StatusBaseDoc.SigningCancelled: break;
            }

            // The result of SignInDoc is not checked; UpdateDoc runs after it in every case.
            methods.SignInDoc();
            UpdateDoc(row);
        }

        /// <summary>
        /// Signs a document by direction: incoming rows, where isInDoc is true, go to SignInDoc and
        /// the rest to SignOutDoc, each with the id and type. Only EINVOICE and EWAYBILL are sent;
        /// other types show a notice and result stays false, so no reload happens.
        /// </summary>
        private void SignCttBy(Models.ModelsCttBy.ItemDocumentsCtt row)
        {
            bool result = false;
            methods.doc = row;
            if (row.isInDoc)
            {
                switch (row.typeDoc)
                {
                    case "EINVOICE":
                        result = methods.SignInDoc(row.id, row.typeDoc);
                        break;
                    case "EWAYBILL":
                        result = methods.SignInDoc(row.id, row.typeDoc);
                        break;
                    default:
                        {
                            MessageBox.Show("В настоящий момент подписание возможно только для Актов. Ожидайте обновления.",
                                   "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                }
                if (result)
                {
                    // After a successful call the thread sleeps for 5000 ms before the list for
                    // this type and direction is reloaded; this click path runs on the UI thread,
                    // so the form does not respond meanwhile.
                    Thread.Sleep(5000);
                    CttGetListDoc(row.typeDoc, true);
                }

            }
            else
            {
                switch (row.typeDoc)
                {
                    case "EINVOICE":
                        result = methods.SignOutDoc(row.id, row.typeDoc);
                        break;
                    case "EWAYBILL":
                        result = methods.SignOutDoc(row.id, row.typeDoc);
                        break;
                    default:
                        {
                            MessageBox.Show("В настоящий момент подписание возможно только для Актов. Ожидайте обновления.",
                                   "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                }
                if (result)
                {
                    Thread.Sleep(5000);
                    CttGetListDoc(row.typeDoc, false);
                }
            }
        }
        /// <summary>
        /// Follows the same flow as SignCttBy for Bidmart rows: the direction comes from isInDoc,
        /// only EINVOICE and EWAYBILL are sent, other types show a notice, and a success waits 5000
        /// ms before BidMartGetListDoc reloads that type and direction.
        /// </summary>
        private void SignBidmartBy(Models.ModelsBidmartBy.ItemDocumentsBidmart row)
        {
            bool result = false;
            methods.doc = row;
            if (row.isInDoc)
            {
                switch (row.typeDoc)
                {
                    case "EINVOICE":
                        result = methods.SignInDoc(row.id, row.typeDoc);
                        break;
                    case "EWAYBILL":
                        result = methods.SignInDoc(row.id, row.typeDoc);
                        break;
                    default:
                        {
                            MessageBox.Show("В настоящий момент подписание возможно только для Актов. Ожидайте обновления.",
                                   "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                }
                if (result)
                {
                    // The true passed here and the false in the outgoing branch select the
                    // incoming or outgoing list to reload.
                    Thread.Sleep(5000);
                    BidMartGetListDoc(row.typeDoc, true);
                }
            }
            else
            {
                switch (row.typeDoc)
                {
                    case "EINVOICE":
                        result = methods.SignOutDoc(row.id, row.typeDoc);
                        break;
                    case "EWAYBILL":
                        result = methods.SignOutDoc(row.id, row.typeDoc);
                        break;
                    default:
                        {
                            MessageBox.Show("В настоящий момент подписание возможно только для Актов. Ожидайте обновления.",
                                   "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                }
                if (result)
                {
                    Thread.Sleep(5000);
                    BidMartGetListDoc(row.typeDoc, false);
                }
            }
        }
    }
}
