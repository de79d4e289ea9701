/*
 * Signs platform documents and lists documents from the Belarusian providers Ctt and Bidmart on
 * the main connector form. SignPlatforma refreshes a row, stops on already-signed or
 * awaiting-payment statuses, maps the base status to a signing status and calls methods.SignInDoc.
 * For Belarus, a header tile stores the document type in khMain.Tag. CttGetListDoc or
 * BidMartGetListDoc fetch JSON through methods into listCttDocuments or listBidmartDocuments, and
 * LoadDocCtt or LoadDocBidmart split that cached list into incoming and outgoing by comparing
 * senderId with idEdo. The shown tab's button is kept Unchecked. Hiding signed documents only
 * re-filters the cached list, while refreshing fetches it again.
 */
using Dadata.Model;
using Krypton.Navigator;
using Krypton.Toolkit;
using Microsoft.Win32;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI;
using CylaRen.Models;
using CylaRen.Models.ModelsBidmartBy;
using CylaRen.Models.ModelsCttBy;
using CylaRen.Models.ModelsEdoLite;
using CylaRen.Models.ModelsPlatforma;
using CylaRen.Models.ModelsPotok;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CylaRen
{
    public partial class fEDOConnectorMain : Form
    {

        #region Подпись документов

        /// <summary>
        /// Signs one platform document after UpdateDoc refreshes the row. A statusEDO of 5 or 6
        /// means a result already exists, so only the local StatusBaseInt is set. 7 stops signing,
        /// and any other value goes on to signing. The row is handed to the shared methods object
        /// through methods.doc before SignInDoc, so those two steps must stay in that order.
        /// </summary>
        private void SignPlatforma(ItemDocumentsPlatforma row, bool isNoPurchase)
        {
            if (!UpdateDoc(row))
            {
                AppLogs.MessageLog("Обновление данных по документу прошло с ошибкой. Продолжение невозможно", ELogStatus.Information, false);
                return;
            }
            // 5 maps to SigningApproved and 6 to SigningDenied, both here and after a successful
            // signing.
            if (row.statusEDO == 5 || row.statusEDO == 6)
            {
                AppLogs.MessageLog("Документ уже был подписан. Повторное подписание не требуется", ELogStatus.Information, false);
                if (row.statusEDO == 5)
                {
                    row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningApproved;
                }
                else if (row.statusEDO == 6)
                {
                    row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningDenied;
                }
                if (row.type == "UNFORMALIZED")
                {
                    //Для обновления отображения планируем перезадать данные определенной строке в коллекции bsUnFormalDocs
                    int indx = listUnFormalDocumentsPlatforma.IndexOf(listUnFormalDocumentsPlatforma.FirstOrDefault(x => x.id == row.id));

                    // The row is found by id and written back into its slot, so the binding list
                    // and grid show what UpdateDoc just loaded. Unformalized rows live in a
                    // separate list from formal ones.
                    listUnFormalDocumentsPlatforma[indx] = row;
                    listUnFormalDocumentsPlatforma[indx].UnformalSellerName = row.UnformalSellerName;

                    bsUnFormalDocs.CurrencyManager.Refresh();
                    dgvUnFormalDocs.Refresh();
                }
                else
                {
                    //Для обновления отображения планируем перезадать данные определенной строке в коллекции bsFormalDocs
                    int indx = listFormalDocumentsPlatforma.IndexOf(listFormalDocumentsPlatforma.FirstOrDefault(x => x.id == row.id));

                    listFormalDocumentsPlatforma[indx] = row;

                    bsFormalDocs.CurrencyManager.Refresh();
                    dgvFormalDocs.Refresh();
                }
                return;
            }
            // Status 7 is the awaiting-payment state; nothing on the row is changed.
            if (row.statusEDO == 7)
            {
                AppLogs.MessageLog("Статус документа [Ожидание оплаты]. Продолжение подписания невозможно. Обратитесь к своему автоматизатору. ", ELogStatus.Information, true);
                return;
            }

            // An unformalized document still at None is promoted to DocumentAgreement, so the
            // mapping below turns it into SigningAgreement. Example: UNFORMALIZED with None
            // becomes DocumentAgreement, then SigningAgreement.
            if (row.type == "UNFORMALIZED" && row.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.None)
            {
                row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.DocumentAgreement;
            }

            // The no-purchase path does the same for any document type still at None, and a
            // document that already has a base status keeps it. The log writes the enum name
            // SigningApproved, not the value just set.
            if (isNoPurchase && row.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.None)
            {
                row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.DocumentAgreement;
                AppLogs.MessageLog(EnumsEDO.StatusBaseDoc.SigningApproved.ToString(), ELogStatus.Information, false);
            }
            // An accepted document is signed as SigningAgreement and a denied one as
            // SigningCancelled, which SignDoc sends as a rejection; other statuses stay as they are.
            if (row.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.DocumentAgreement)
            {
                row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningAgreement;
            }
            else if (row.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.DocumentDenied)
            {
                row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningCancelled;
            }

            bsFormalDocs.CurrencyManager.Refresh();
            // SignInDoc takes its document from methods.doc rather than from a parameter.
            methods.doc = row;

            if (methods.SignInDoc())
            {
                // After signing, the row is refreshed again and then re-read from the Current item
                // of the matching binding source, so the check below looks at the row the grid
                // points to.
                UpdateDoc(row);

                row = row.type == "UNFORMALIZED" ? (ItemDocumentsPlatforma)bsUnFormalDocs.Current : (ItemDocumentsPlatforma)bsFormalDocs.Current;

                // The base status is updated and the grid redrawn only when the server now reports
                // 5 or 6. Other statuses leave the display as UpdateDoc left it.
                if (row.statusEDO == 5 || row.statusEDO == 6)
                {
                    if (row.statusEDO == 5)
                    {
                        row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningApproved;
                    }
                    else if (row.statusEDO == 6)
                    {
                        row.StatusBaseInt = (int)EnumsEDO.StatusBaseDoc.SigningDenied;
                    }
                    if (row.type == "UNFORMALIZED")
                    {
                        bsUnFormalDocs.CurrencyManager.Refresh();
                        dgvUnFormalDocs.Refresh();
                    }
                    else
                    {
                        bsFormalDocs.CurrencyManager.Refresh();
                        dgvFormalDocs.Refresh();
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Signs the current formal document without a receipt operation. Access is refused unless
        /// the configuration key EDOAccessSignNoPurchase is true. The user must then answer Yes
        /// before a log record is written and SignDoc is called with true.
        /// </summary>
        private void tsmiSignNoPurchase_Click(object sender, EventArgs e)
        {
            var accessSignNoPurchase = Configuration_v2.GetBool("EDOAccessSignNoPurchase", false);
            if (!accessSignNoPurchase)
            {
                AppLogs.MessageLog("Вашему пользователю запрещено подписывать документ без создания документа прихода", ELogStatus.Information, true);
                return;
            }

            if (bsFormalDocs.Current == null) return;
            // The formal grid can hold platform, EdoLite or Datum items. The invoice number is
            // read only for the log record, and any item that is neither of the first two is cast
            // to Datum.
            string numberDocumnet = bsFormalDocs.Current is ItemDocumentsPlatforma
           ? ((ItemDocumentsPlatforma)bsFormalDocs.Current).invoice_num
           : bsFormalDocs.Current is ItemDocumentsEdoLite
           ? ((ItemDocumentsEdoLite)bsFormalDocs.Current).invoice_num
           : ((Datum)bsFormalDocs.Current).invoice_num;

            if (MessageBox.Show("Вы действительно хотите подписать документ БЕЗ создания операции приход?",
               "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            ApplicationLog.AddRecord($"Подтверждено подписание документа [{numberDocumnet}] без создания документа прихода", ELogStatus.Information, "TeltaRex. ЭДО");
            SignDoc(true);
        }
        /// <summary>
        /// Lets the user pick another EDO device. Both platform lists are replaced with empty ones
        /// and rebound before the dialog opens, so they stay empty if it is cancelled. On OK the
        /// chosen GUID is stored in UsedEDO, saved as a setting, and the form re-checks its
        /// configuration and reloads through FormLoad.
        /// </summary>
        private void lblSelectedEDO_Click(object sender, EventArgs e)
        {
            ApplicationLog.AddRecord("Открыто окно изменения ЭДО", ELogStatus.Information, "TeltaRex Commerce");
            listFormalDocumentsPlatforma = new TeltaRexBindingList<ItemDocumentsPlatforma>();
            listUnFormalDocumentsPlatforma = new TeltaRexBindingList<ItemDocumentsPlatforma>();
            bsFormalDocs.DataSource = listFormalDocumentsPlatforma;
            bsUnFormalDocs.DataSource = listUnFormalDocumentsPlatforma;
            using (var fDevices = new FDictionaryDevices(LormeVan.BusinesLogic.EDeviceType.EDO))
            {
                if (fDevices.ShowDialog(this) != DialogResult.OK) return;
                CurrentSettings_v2.UsedEDO = fDevices.selectedDevice.GUID;
                CurrentSettings_v2.SetSetting("UsedEDO", CurrentSettings_v2.UsedEDO, true);
                CheckConfiguration();
                FormLoad();
            }
        }

        //Вывод конкретного типа документа (от Белоруссии)
        private void kh_Click(object sender, EventArgs e)
        {
            // Shared handler for the document-type header tiles. The clicked tile's heading and
            // Tag are copied to khMain, where RefreshBelarusDocuments later reads the Tag as the
            // document type. Providers other than Ctt and Bidmart fall through the switch and load
            // nothing.
            KryptonHeader kh = (KryptonHeader)sender;
            khMain.Values.Heading = kh.Values.Heading;
            khMain.Tag = kh.Tag;
            switch (CurrentSettings_v2.EDOProvider)
            {
                case EnumsEDO.EDOProvider.Ctt:
                    CttByGetDocuments(kh.Tag.ToString());
                    break;
                case EnumsEDO.EDOProvider.Bidmart:
                    BidmartByGetDocuments(kh.Tag.ToString());
                    break;
            }
        }

        private void CttByGetDocuments(string typeDoc)
        {
            // Fetches the list for the type and then shows incoming documents. If the fetch yields
            // no data, the previously cached list is shown.
            CttGetListDoc(typeDoc, true);
            LoadDocCtt(true);
        }

        private void BidmartByGetDocuments(string typeDoc)
        {
            // Same sequence as CttByGetDocuments, using the Bidmart list and loader.
            BidMartGetListDoc(typeDoc, true);
            LoadDocBidmart(true);
        }

        private void UpdateBelarusToolbarVisibility()
        {
            // Панель обновления документов показываем только для Беларуси
            bool isBelarus = CurrentSettings_v2.EDOProvider == EnumsEDO.EDOProvider.Bidmart
                         || CurrentSettings_v2.EDOProvider == EnumsEDO.EDOProvider.Ctt;

            btnRefreshDocs.Visible = isBelarus;
        }

        // BelarusSignedStatusIds stands once, in fEDOConnectorMain.BelarusSignedStatuses.cs (the operator's text status ids).

        private static bool IsBelarusDocSigned(string statusId, string statusName)
        {
            // Decides whether a Belarusian document counts as signed, first by status id, then by
            // status name. The id is checked against BelarusSignedStatusIds only when it has text,
            // and a match ends the check.
            if (!string.IsNullOrWhiteSpace(statusId) && BelarusSignedStatusIds.Contains(statusId))
                return true;

            // A blank name with no id match means not signed, so documents without status text are
            // never hidden.
            if (string.IsNullOrWhiteSpace(statusName))
                return false;

            // Name checks ignore case. Any name containing the stem "подтвержд" counts, while
            // "Создан" and "Подписан" must match the whole name. Example: id null with name
            // "подписан" gives true, but "Подписан частично" gives false because it has extra
            // words and lacks the stem.
            if (statusName.IndexOf("подтвержд", StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            if (statusName.Equals("Создан", StringComparison.OrdinalIgnoreCase))
                return true;
            if (statusName.Equals("Подписан", StringComparison.OrdinalIgnoreCase))
                return true;

            return false;
        }

        private void btnRefreshDocs_Click(object sender, EventArgs e)
        {
            RefreshBelarusDocuments();
        }

        private void RefreshBelarusDocuments()
        {
            // Текущий тип документа — из последней выбранной кнопки-плитки (KryptonHeader.Tag)
            string typeDoc = khMain.Tag?.ToString();
            // When no tile has been clicked yet, khMain.Tag is null and the list for EWAYBILL is
            // fetched.
            if (string.IsNullOrWhiteSpace(typeDoc)) typeDoc = "EWAYBILL";

            // LoadDocCtt and LoadDocBidmart leave bsaInDoc Unchecked while the incoming tab is
            // shown, so Unchecked here means refresh incoming.
            bool isInDoc = bsaInDoc.Checked == ButtonCheckState.Unchecked;
            AppLogs.MessageLog($"Обновление списка документов [{typeDoc}]...", ELogStatus.Information, false);

            switch (CurrentSettings_v2.EDOProvider)
            {
                case EnumsEDO.EDOProvider.Ctt:
                    CttGetListDoc(typeDoc, isInDoc);
                    break;
                case EnumsEDO.EDOProvider.Bidmart:
                    BidMartGetListDoc(typeDoc, isInDoc);
                    break;
            }
        }

        private void chbHideSignedBelarusDocs_CheckedChanged(object sender, EventArgs e)
        {
            // Re-filters the cached list for the current tab without calling the provider again.
            // The direction is read from bsaInDoc the same way as in RefreshBelarusDocuments.
            bool isInDoc = bsaInDoc.Checked == ButtonCheckState.Unchecked;
            switch (CurrentSettings_v2.EDOProvider)
            {
                case EnumsEDO.EDOProvider.Ctt:
                    LoadDocCtt(isInDoc);
                    break;
                case EnumsEDO.EDOProvider.Bidmart:
                    LoadDocBidmart(isInDoc);
                    break;
            }
        }

        private void CttGetListDoc(string typeDoc, bool isInDoc)
        {
            // GetDocuments leaves the provider's reply in methods.documentsJson, which is read
            // right after. The type is sent upper-cased but stored on each item as passed.
            methods.GetDocuments(typeDoc.ToUpper());
            DocumentsCtt documents = JsonConvert.DeserializeObject<DocumentsCtt>(methods.documentsJson);
            // A null result leaves the previously cached listCttDocuments and the grid unchanged.
            if (documents == null) return;

            listCttDocuments = new TeltaRexBindingList<ItemDocumentsCtt>(documents?.content);

            foreach (var item in listCttDocuments)
            {
                item.typeDoc = typeDoc;
            }

            // После обновления остаемся на той же вкладке (Входящие/Исходящие),
            // и перечитываем сами документы, а не просто заголовок вкладки.
            if (isInDoc)
            {
                // Whatever raising the button's click does, the LoadDocCtt call that follows sets
                // the final tab, button states and filter itself.
                bsaInDoc.Checked = ButtonCheckState.Checked;
                bsaInDoc.PerformClick();
                LoadDocCtt(true);
            }
            else
            {
                bsaOutDoc.Checked = ButtonCheckState.Checked;
                bsaOutDoc.PerformClick();
                LoadDocCtt(false);
            }
        }

        /// <summary>
        /// Same flow as CttGetListDoc for the Bidmart models. It fills listBidmartDocuments and
        /// ends with LoadDocBidmart.
        /// </summary>
        private void BidMartGetListDoc(string typeDoc, bool isInDoc)
        {
            methods.GetDocuments(typeDoc.ToUpper());
            DocumentsBidmart documents = JsonConvert.DeserializeObject<DocumentsBidmart>(methods.documentsJson);
            if (documents == null) return;

            listBidmartDocuments = new TeltaRexBindingList<ItemDocumentsBidmart>(documents?.content);

            foreach (var item in listBidmartDocuments)
            {
                item.typeDoc = typeDoc;
            }

            // После обновления остаемся на той же вкладке (Входящие/Исходящие),
            // и перечитываем сами документы, а не просто заголовок вкладки.
            if (isInDoc)
            {
                bsaInDoc.Checked = ButtonCheckState.Checked;
                bsaInDoc.PerformClick();
                LoadDocBidmart(true);
            }
            else
            {
                bsaOutDoc.Checked = ButtonCheckState.Checked;
                bsaOutDoc.PerformClick();
                LoadDocBidmart(false);
            }
        }

        /// <summary>
        /// Binds one direction of the cached Ctt list to BstpBelarusDocs. A document is incoming
        /// when its senderId differs from idEdo and outgoing when it equals it, so before the
        /// hide-signed filter each cached document falls in one tab. The button states are set
        /// before the null check, so they switch even when nothing was loaded.
        /// </summary>
        private void LoadDocCtt(bool isInDoc = true)
        {
            if (isInDoc)
            {
                // The shown tab's button is left Unchecked and the other Checked. The click
                // handlers and refresh code read the direction from these states.
                bsaOutDoc.Checked = ButtonCheckState.Checked;
                bsaInDoc.Checked = ButtonCheckState.Unchecked;
                if (listCttDocuments == null)
                {
                    AppLogs.MessageLog("Документы не были загружены. Возможно, есть ошибки при авторизации. Подробности в лог-файле.", ELogStatus.Information, true);
                    return;
                }

                var inDocs = listCttDocuments.Where(x => x.senderId != idEdo);
                if (chbHideSignedBelarusDocs.Checked)
                    inDocs = inDocs.Where(x => !IsBelarusDocSigned(x.StatusidEdo, x.StatusEdo));
                // The filter is materialized once, so isInDoc is set on the same objects that are
                // then bound and counted.
                var inDocsList = inDocs.ToList();
                foreach (var itemDoc in inDocsList)
                {
                    itemDoc.isInDoc = true;
                }
                BstpBelarusDocs.DataSource = new TeltaRexBindingList<ItemDocumentsCtt>(inDocsList);
                // Both captions are updated only on the incoming path. The incoming count honours
                // the hide-signed filter and the outgoing one does not. Example: 10 documents, 4
                // sent by idEdo, 2 of the other 6 signed, hide on: the captions show 4 incoming
                // and 4 outgoing.
                bsaInDoc.Text = $"Входящие документы ({inDocsList.Count()})";
                bsaOutDoc.Text = $"Исходящие документы ({listCttDocuments.Where(x => x.senderId == idEdo).Count()})";

                // Incoming rows show the sender column and outgoing rows the receiver column. The
                // columns are looked up by name, so renaming them in the grid breaks this.
                dgvDoc.Columns["receiver"].Visible = false;
                dgvDoc.Columns["sender"].Visible = true;
            }
            else
            {
                bsaOutDoc.Checked = ButtonCheckState.Unchecked;
                bsaInDoc.Checked = ButtonCheckState.Checked;
                if (listCttDocuments == null)
                {
                    AppLogs.MessageLog("Документы не были загружены. Возможно, есть ошибки при авторизации. Подробности в лог-файле.", ELogStatus.Information, true);
                    return;
                }

                // Outgoing loads leave both captions as the last incoming load set them.
                var outDocs = listCttDocuments.Where(x => x.senderId == idEdo);
                if (chbHideSignedBelarusDocs.Checked)
                    outDocs = outDocs.Where(x => !IsBelarusDocSigned(x.StatusidEdo, x.StatusEdo));
                var outDocsList = outDocs.ToList();
                foreach (var itemDoc in outDocsList)
                {
                    itemDoc.isInDoc = false;
                }
                BstpBelarusDocs.DataSource = new TeltaRexBindingList<ItemDocumentsCtt>(outDocsList);

                dgvDoc.Columns["receiver"].Visible = true;
                dgvDoc.Columns["sender"].Visible = false;
            }

            // The binding source and grid are redrawn so the flags changed on existing items
            // appear.
            BstpBelarusDocs.CurrencyManager.Refresh();
            dgvDoc.Refresh();
        }

        /// <summary>
        /// Bidmart twin of LoadDocCtt. It applies the same split on senderId and idEdo, the same
        /// filter and the same captions over listBidmartDocuments and its model type.
        /// </summary>
        private void LoadDocBidmart(bool isInDoc = true)
        {
            if (isInDoc)
            {
                bsaOutDoc.Checked = ButtonCheckState.Checked;
                bsaInDoc.Checked = ButtonCheckState.Unchecked;
                if (listBidmartDocuments == null)
                {
                    AppLogs.MessageLog("Документы не были загружены. Возможно, есть ошибки при авторизации. Подробности в лог-файле.", ELogStatus.Information, true);
                    return;
                }

                var inDocs = listBidmartDocuments.Where(x => x.senderId != idEdo);
                if (chbHideSignedBelarusDocs.Checked)
                    inDocs = inDocs.Where(x => !IsBelarusDocSigned(x.StatusidEdo, x.StatusEdo));
                var inDocsList = inDocs.ToList();
                foreach (var itemDoc in inDocsList)
                {
                    itemDoc.isInDoc = true;
                }
                BstpBelarusDocs.DataSource = new TeltaRexBindingList<ItemDocumentsBidmart>(inDocsList);
                bsaInDoc.Text = $"Входящие документы ({inDocsList.Count()})";
                bsaOutDoc.Text = $"Исходящие документы ({listBidmartDocuments.Where(x => x.senderId == idEdo).Count()})";

                dgvDoc.Columns["receiver"].Visible = false;
                dgvDoc.Columns["sender"].Visible = true;
            }
            else
            {
                bsaOutDoc.Checked = ButtonCheckState.Unchecked;
                bsaInDoc.Checked = ButtonCheckState.Checked;
                if (listBidmartDocuments == null)
                {
                    AppLogs.MessageLog("Документы не были загружены. Возможно, есть ошибки при авторизации. Подробности в лог-файле.", ELogStatus.Information, true);
                    return;
                }

                var outDocs = listBidmartDocuments.Where(x => x.senderId == idEdo);
                if (chbHideSignedBelarusDocs.Checked)
                    outDocs = outDocs.Where(x => !IsBelarusDocSigned(x.StatusidEdo, x.StatusEdo));
                var outDocsList = outDocs.ToList();
                foreach (var itemDoc in outDocsList)
                {
                    itemDoc.isInDoc = false;
                }
                BstpBelarusDocs.DataSource = new TeltaRexBindingList<ItemDocumentsBidmart>(outDocsList);

                dgvDoc.Columns["receiver"].Visible = true;
                dgvDoc.Columns["sender"].Visible = false;
            }

            BstpBelarusDocs.CurrencyManager.Refresh();
            dgvDoc.Refresh();
        }

        /// <summary>
        /// Switches to the tab the button state points at. Unchecked shows incoming with only the
        /// view button, and Checked shows outgoing with create and edit. The state is logged before
        /// and after, with the load call in between rewriting it.
        /// </summary>
        private void bsaInDoc_Click(object sender, EventArgs e)
        {
            AppLogs.MessageLog(bsaInDoc.Checked.ToString(), ELogStatus.Information, false);
            if (bsaInDoc.Checked == ButtonCheckState.Unchecked)
            {
                btnCreateDoc.Visible = false;
                btnEditDoc.Visible = false;
                btnViewDoc.Visible = true;

                switch (CurrentSettings_v2.EDOProvider)
                {
                    case EnumsEDO.EDOProvider.Ctt:
                        LoadDocCtt(true);
                        break;
                    case EnumsEDO.EDOProvider.Bidmart:
                        LoadDocBidmart(true);
                        break;
                }
            }
            else if (bsaInDoc.Checked == ButtonCheckState.Checked)
            {
                btnCreateDoc.Visible = true;
                btnEditDoc.Visible = true;
                btnViewDoc.Visible = false;

                switch (CurrentSettings_v2.EDOProvider)
                {
                    case EnumsEDO.EDOProvider.Ctt:
                        LoadDocCtt(false);
                        break;
                    case EnumsEDO.EDOProvider.Bidmart:
                        LoadDocBidmart(false);
                        break;
                }
            }
            BstpBelarusDocs.CurrencyManager.Refresh();
            AppLogs.MessageLog(bsaInDoc.Checked.ToString(), ELogStatus.Information, false);
        }

        /// <summary>
        /// Mirror of bsaInDoc_Click keyed on bsaOutDoc. Unchecked loads outgoing with create and
        /// edit, and Checked loads incoming with view only. Here the load runs before the buttons
        /// change visibility.
        /// </summary>
        private void bsaOutDoc_Click(object sender, EventArgs e)
        {
            if (bsaOutDoc.Checked == ButtonCheckState.Unchecked)
            {
                switch (CurrentSettings_v2.EDOProvider)
                {
                    case EnumsEDO.EDOProvider.Ctt:
                        LoadDocCtt(false);
                        break;
                    case EnumsEDO.EDOProvider.Bidmart:
                        LoadDocBidmart(false);
                        break;
                }

                btnCreateDoc.Visible = true;
                btnEditDoc.Visible = true;
                btnViewDoc.Visible = false;
            }
            else if (bsaOutDoc.Checked == ButtonCheckState.Checked)
            {
                switch (CurrentSettings_v2.EDOProvider)
                {
                    case EnumsEDO.EDOProvider.Ctt:
                        LoadDocCtt(true);
                        break;
                    case EnumsEDO.EDOProvider.Bidmart:
                        LoadDocBidmart(true);
                        break;
                }

                btnCreateDoc.Visible = false;
                btnEditDoc.Visible = false;
                btnViewDoc.Visible = true;
            }

            BstpBelarusDocs.CurrencyManager.Refresh();
        }

        private void btnCreateDoc_Click(object sender, EventArgs e)
        {
            // fCreateOutDoc is opened with null, and any result but OK leaves the grid untouched.
            fCreateOutDoc f = new fCreateOutDoc(null);
            if (f.ShowDialog() != DialogResult.OK) return;
            TeltaRexBindingList<BaseOutDoc> baseDocuments = new TeltaRexBindingList<BaseOutDoc>();
            // New documents are appended to the grid's current list so earlier ones stay visible;
            // the cast assumes the grid is bound to a TeltaRexBindingList of BaseOutDoc.
            if (dgvOutDocs.DataSource != null)
            {
                baseDocuments = (TeltaRexBindingList<BaseOutDoc>)dgvOutDocs.DataSource;
            }
            baseDocuments.Add(f.baseDoc);
            // Reassigning DataSource binds the new list when the grid had none before.
            dgvOutDocs.DataSource = baseDocuments;
            dgvOutDocs.Refresh();
        }

        private void btnEditDoc_Click(object sender, EventArgs e)
        {
            // Rebinds the outgoing grid to the result of BaseOutDoc.GetDataFromDatabase, replacing
            // any list built up by btnCreateDoc_Click.
            dgvOutDocs.DataSource = BaseOutDoc.GetDataFromDatabase();
        }

        #endregion

    }
}
