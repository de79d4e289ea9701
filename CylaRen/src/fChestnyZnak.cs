/*
 * Windows Forms screen for the marking-system documents of one object and its organization. It
 * lists stored DocumentChZ rows in a grid, opens editors that create tap-connection (1000) and
 * withdrawal (1001) documents, and sends them. It also runs three report requests: rejected
 * receipts (1004), expiration (1007) and code balance (1008). One ChZMethods instance holds the
 * authorization token and makes every service call, so a token requested from the header button is
 * reused by sending and by the scans. curObject and curOrganization supply the IDs, INN, KPP and
 * FIAS id that documents and CheckData read, while docList is the grid's data source. Each
 * document keeps its state in DateWithStatus, an underscore-joined created, status and edited
 * triple rewritten at each step.
 */
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using LormeVan.UI;
using LormeVan.UI.Components;
using Dadata;
using Dadata.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq; // Обязательно для методов LINQ
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CylaRen
{
    /// <summary>
    /// Keeps one ChZMethods instance for the form's lifetime, so a token obtained once serves
    /// sending, violation queries and both scans until the form closes.
    /// </summary>
    public class fChestnyZnak : Form
    {
        /// <summary>
        /// Client for every service call on this form. Its tocken value decides the secondary
        /// header colours and whether the scan handlers must request a token first.
        /// </summary>
        private ChZMethods methods;
        /// <summary>
        /// Set by SelectObject at start-up and from the object dictionary. New documents, loaded
        /// lists and saved reports all use its ID.
        /// </summary>
        private Object_v3 curObject;
        /// <summary>
        /// The length of its IdentityNumber chooses between the object's KPP (10 digits) and FIAS
        /// id (12 digits) in CheckData and BeerTapJSON.
        /// </summary>
        private Organization_v3 curOrganization;
        /// <summary>
        /// True while an expiration or balance scan runs. It is set and cleared on the UI thread
        /// around the await, so the two handlers share it without locking.
        /// </summary>
        private bool _unloadBusy;

        /// <summary>
        /// The grid's data source. btnSelectDoc swaps in a new list, so every method must read this
        /// field at the time of use rather than keep an older reference.
        /// </summary>
        private TeltaRexBindingList<DocumentChZ> docList = new TeltaRexBindingList<DocumentChZ>();
        /// <summary>
        /// Row context menu with a single delete item. dgvDocuments_MouseDown shows it after moving
        /// the current row under the cursor.
        /// </summary>
        private ContextMenuStrip cmDelete = new ContextMenuStrip();

        /// <summary>
        /// The order of steps matters. InitializeComponent creates the controls, methods exists
        /// before the header reads its token, and both dictionaries are requested before the object
        /// lookup reads TeltaRexData.Objects.
        /// </summary>
        public fChestnyZnak(Form mainForm)
        {
            {
                InitializeComponent();

                // Built once here. The header below shows whatever token state this instance has
                // right after construction.
                methods = new ChZMethods();

                // The secondary header shows the token state: red when no token is held yet.
                khgDocs.ValuesSecondary.Heading = string.IsNullOrWhiteSpace(methods.tocken) ? "Запросите токен авторизации" : "Токен авторизации получен";
                khgDocs.StateCommon.HeaderSecondary.Back.Color1 = string.IsNullOrWhiteSpace(methods.tocken) ? Color.Red : Color.White;
                // Color2 copies Color1 so the header background is one flat colour, red or white.
                khgDocs.StateCommon.HeaderSecondary.Back.Color2 = khgDocs.StateCommon.HeaderSecondary.Back.Color1;
                khgDocs.StateCommon.HeaderSecondary.Content.ShortText.Color1 = string.IsNullOrWhiteSpace(methods.tocken) ? Color.White : Color.Black;

                // Both dictionaries are requested before any lookup into TeltaRexData below and in
                // SelectObject.
                Organization_v3.GetOrganizations();
                Object_v3.GetObjects();

                // An ObjectID of 0 means the active user has no object of their own, which selects
                // the fallback branch.
                int objId = CurrentSettings_v2.ActiveUser.ObjectID;

                if (objId != 0)
                {
                    // FirstOrDefault gives null when no object carries this ID.
                    curObject = TeltaRexData.Objects.FirstOrDefault(x => x.ID == objId);
                }
                else
                {
                    // Without a user-bound object, the first object whose Status is not 0 is
                    // taken.
                    curObject = TeltaRexData.Objects.FirstOrDefault(x => x.Status != (int)EDictionaryStatus.Hidden);
                }
            }

            // isOrg is true, so the organization that owns the chosen object is selected along
            // with it.
            SelectObject(curObject, true);

            // Columns come from InitializeComponent and bind by DataPropertyName. Auto-generation
            // stays off so that no extra columns appear for the document's other properties.
            dgvDocuments.AutoGenerateColumns = false;
            dgvDocuments.DataSource = docList;

            // The handler acts on dgvDocuments.CurrentRow, which the right-click handler sets
            // before showing this menu.
            ToolStripMenuItem tsDeleteRow = new ToolStripMenuItem();
            tsDeleteRow.Click += TsDeleteRow_Click;
            tsDeleteRow.Text = "Удалить";
            cmDelete.Items.Add(tsDeleteRow);

            // The two report items join the Unload group at run time, after the rejected-receipts
            // item that InitializeComponent placed there, so the menu lists three uploads.
            Krypton.Toolkit.KryptonContextMenuItem kcmiExpiration = new Krypton.Toolkit.KryptonContextMenuItem();
            kcmiExpiration.Text = "Сроки годности";
            kcmiExpiration.Click += ExpirationMenu_Click;
            kcmiUnload.Items.Add(kcmiExpiration);

            Krypton.Toolkit.KryptonContextMenuItem kcmiBalance = new Krypton.Toolkit.KryptonContextMenuItem();
            kcmiBalance.Text = "Остаток кодов";
            kcmiBalance.Click += BalanceMenu_Click;
            kcmiUnload.Items.Add(kcmiBalance);
        }

        /// <summary>
        /// Soft-deletes the current row's document. Any exception is caught and logged at the end,
        /// and the row then stays in the grid.
        /// </summary>
        private void TsDeleteRow_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvDocuments.CurrentRow == null) return;

                // The document is read through the grid's current data source, which may be a list
                // that btnSelectDoc swapped in.
                IBindingList ds = (IBindingList)dgvDocuments.DataSource;
                DocumentChZ doc = (DocumentChZ)ds[dgvDocuments.CurrentRow.Index];
                if (doc == null) return;

                // Report documents (1007 expiration, 1008 code balance) can be deleted in any
                // status. Other documents only while Status is 0.
                bool isReport = doc.OperType == (int)ECodeOperationType.ExpirationSnapshot || doc.OperType == (int)ECodeOperationType.IntroducedBalance;

                if (!isReport && doc.Status != (int)EnumStatusChZ.New)
                {
                    AppLogs.MessageLog("Статус документа не позволяет его удалить", ELogStatus.Critical, true);
                    return;
                }

                DialogResult result = MessageBox.Show("Вы уверены, что хотите удалить документ?",
                       "Удаление документа!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Anything but Yes, including closing the box, leaves the document untouched.
                if (result != DialogResult.Yes) return;

                // DateWithStatus is an underscore-joined triple "created_status_edited". Deleting
                // keeps the first part and writes status -1 with the current time, so the row is
                // soft-deleted rather than removed from storage. Example: "01.02.2024
                // 10:00:00_0_01.02.2024 10:00:00" becomes "01.02.2024 10:00:00_-1_<now>".
                string[] dat = doc.DateWithStatus.Split('_');
                doc.DateWithStatus = $"{dat[0]}_{-1}_{DateTime.Now}";

                if (!doc.Update())
                {
                    AppLogs.MessageLog("Удалить документ не удалось", ELogStatus.Critical, true);
                    return;
                }

                if (isReport)
                {
                    // ActiveUser may be null here, so the user name in the log falls back to an
                    // empty string.
                    string userName = CurrentSettings_v2.ActiveUser == null ? string.Empty : CurrentSettings_v2.ActiveUser.DisplayName;
                    string reportLabel = doc.OperType == (int)ECodeOperationType.IntroducedBalance ? "остатка кодов" : "сроков годности";
                    ApplicationLog.Add($"Пользователь {userName} удалил документ {reportLabel} № [" + doc.DocNumber + "]");
                }
                else
                {
                    ApplicationLog.Add($"Пользователь согласился на удаление документа постановки на кран № [{doc.DocNumber}]");
                }

                // The row leaves the bound list only after Update succeeded, so the grid never
                // hides a document that is still active in storage.
                ds.Remove(doc);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false, true);
            }
        }

        /// <summary>
        /// isOrg also selects the object's organization. That happens only at start-up; choosing an
        /// object in the dictionary keeps the current organization.
        /// </summary>
        private void SelectObject(Object_v3 obj, bool isOrg)
        {
            // The field is assigned before any label is set, so handlers that read curObject see
            // the new object from here on.
            curObject = obj;

            ktbObject.Text = obj.DisplayName;
            // With an empty tax number the button shows the placeholder label "КПП" instead.
            bsaObjectTaxNumber.Text = string.IsNullOrWhiteSpace(obj.TaxNumber) ? "КПП" : obj.TaxNumber;

            if (isOrg)
            {
                // FirstOrDefault gives null when no organization has the object's OrganizationID.
                Organization_v3 org = TeltaRexData.Organizations.FirstOrDefault(x => x.ID == obj.OrganizationID);
                SelectOrganization(org);

                // For a 10-digit INN the KPP label is written again. For other lengths the address
                // code is shown here, and the line after the if shows it again.
                if (org.IdentityNumber.Length == 10)
                {
                    bsaObjectTaxNumber.Text = string.IsNullOrWhiteSpace(obj.TaxNumber) ? "КПП" : obj.TaxNumber;
                }
                else
                {
                    ktbAddressCode.Text = obj.AddressCode;
                }
            }
            // The address code is set in every case, whatever branch ran above.
            ktbAddressCode.Text = obj.AddressCode;

            // The FIAS request button is only ever turned on here, when the object has no address
            // code.
            if (string.IsNullOrWhiteSpace(obj.AddressCode)) { bsaGetAddressCode.Visible = true; }
        }

        /// <summary>
        /// Only sets the field and the two labels. The INN is not checked here; CheckData checks it
        /// at send time.
        /// </summary>
        private void SelectOrganization(Organization_v3 org)
        {
            curOrganization = org;
            ktbOrganization.Text = org.DisplayName;
            // With an empty INN the button shows the placeholder label "ИНН".
            bsaIdentityNumber.Text = string.IsNullOrWhiteSpace(org.IdentityNumber) ? "ИНН" : org.IdentityNumber;
        }

        /// <summary>
        /// Returns the placeholder "Не указано!" for null, empty or whitespace input and turns the
        /// label red. Otherwise it returns str unchanged and turns the label black.
        /// </summary>
        private string DataIsEmpty(string str, Label lbl)
        {
            lbl.ForeColor = string.IsNullOrWhiteSpace(str) ? Color.Red : Color.Black;
            return string.IsNullOrWhiteSpace(str) ? "Не указано!" : str;
        }

        /// <summary>
        /// Opens the dictionary in organization mode. Cancelling changes nothing, and after OK only
        /// the first selected item is used, even when several are returned.
        /// </summary>
        private void lblOrgTxt_Click(object sender, EventArgs e)
        {
            using (FDictionary fDictionary = new FDictionary("", "", false))
            {
                fDictionary.TypeData = (int)ECodeDataType.Organizations;
                fDictionary.TypeChange = (int)TypesChanges.multiply;

                if (fDictionary.ShowDialog(this) == DialogResult.OK)
                {
                    var selItems = fDictionary.selectedItems;
                    Organization_v3 org = (Organization_v3)(object)selItems[0];

                    if (org == null) return;

                    // Changing the organization or object clears the document list, so documents
                    // of the previous selection cannot be sent under the new one.
                    docList.Clear();

                    SelectOrganization(org);
                }
            }
        }

        /// <summary>
        /// Same flow as organization selection, but SelectObject runs with isOrg false, so the
        /// organization chosen before is kept with the new object.
        /// </summary>
        private void lblObjeText_Click(object sender, EventArgs e)
        {
            using (FDictionary fDictionary = new FDictionary("", "", false))
            {
                fDictionary.TypeData = (int)ECodeDataType.Objects;
                fDictionary.TypeChange = (int)TypesChanges.multiply;

                if (fDictionary.ShowDialog(this) == DialogResult.OK)
                {
                    var selItems = fDictionary.selectedItems;
                    Object_v3 obj = (Object_v3)(object)selItems[0];

                    if (obj == null) return;

                    docList.Clear();

                    SelectObject(obj, false);
                }
            }
        }

        /// <summary>
        /// The button that raises this is created hidden in InitializeComponent.
        /// </summary>
        private void btnExcisesInfo_Click(object sender, EventArgs e)
        {
            FCheckExcises fCheckExcise = new FCheckExcises(methods);
            fCheckExcise.ShowDialog();
        }

        /// <summary>
        /// Runs from the secondary-header button. A failed GetTocken leaves the header as it was.
        /// On success the header is repainted by the same rules as in the constructor.
        /// </summary>
        private void lblCert_Click(object sender, EventArgs e)
        {
            if (!methods.GetTocken()) return;

            khgDocs.ValuesSecondary.Heading = string.IsNullOrWhiteSpace(methods.tocken) ? "Запросите токен авторизации" : "Токен авторизации получен";
            khgDocs.StateCommon.HeaderSecondary.Back.Color1 = string.IsNullOrWhiteSpace(methods.tocken) ? Color.Red : Color.White;
            khgDocs.StateCommon.HeaderSecondary.Back.Color2 = khgDocs.StateCommon.HeaderSecondary.Back.Color1;
            khgDocs.StateCommon.HeaderSecondary.Content.ShortText.Color1 = string.IsNullOrWhiteSpace(methods.tocken) ? Color.White : Color.Black;
        }

        /// <summary>
        /// Operation code 1000 opens the editor for a tap-connection document. The document joins
        /// the grid only when the dialog returns OK.
        /// </summary>
        private void btnCreateDoc_Click(object sender, EventArgs e)
        {
            if (curObject == null)
            {
                AppLogs.MessageLog("Объект не выбран. Продолжение невозможно", ELogStatus.Critical, true);
                return;
            }

            AppLogs.MessageLog("Создание документа постановки на кран", ELogStatus.Critical, false);

            fWriteOffExcise fWriteOffExcise = new fWriteOffExcise(methods, curObject.ID, 1000);

            if (fWriteOffExcise.ShowDialog() != DialogResult.OK) { return; }

            // Added to whatever list docList points to now, which is the grid's data source, so
            // the row appears at once.
            docList.Add(fWriteOffExcise.doc);
            AppLogs.MessageLog($"Документ постановки на кран № [{fWriteOffExcise.doc.DocNumber}] создан", ELogStatus.Critical, false);
        }

        /// <summary>
        /// Dispatches on OperType. Codes 1000 and 1001 reopen the editor, 1004 shows the stored
        /// CSV, and 1007 and 1008 load saved snapshots. Any other code does nothing.
        /// </summary>
        private void btnViewDoc_Click(object sender, EventArgs e)
        {
            if (dgvDocuments.CurrentRow == null) return;

            IBindingList ds = (IBindingList)dgvDocuments.DataSource;
            DocumentChZ doc = (DocumentChZ)ds[dgvDocuments.CurrentRow.Index];
            if (doc == null) return;

            switch (doc.OperType)
            {
                case 1000:
                    OpenDocBeerTapOn(doc);
                    break;
                case 1004:
                    OpenDocQueryViolation(doc);
                    break;
                case 1001:
                    OpenDocWithDravalTurnover(doc);
                    break;
                case 1007:
                    OpenExpiration(doc);
                    break;
                case 1008:
                    OpenBalance(doc);
                    break;
            }
        }

        /// <summary>
        /// Reopens the tap editor with code 1000 and gives it the stored row through its doc field.
        /// The dialog result is not read.
        /// </summary>
        private void OpenDocBeerTapOn(DocumentChZ row)
        {
            fWriteOffExcise fWriteOffExcise = new fWriteOffExcise(methods, curObject.ID, 1000);
            fWriteOffExcise.doc = row;
            fWriteOffExcise.ShowDialog();
        }

        /// <summary>
        /// Same as the tap editor, but with code 1001 for withdrawal documents.
        /// </summary>
        private void OpenDocWithDravalTurnover(DocumentChZ row)
        {
            fWriteOffExcise fWriteOffExcise = new fWriteOffExcise(methods, curObject.ID, 1001);
            fWriteOffExcise.doc = row;
            fWriteOffExcise.ShowDialog();
        }

        private void OpenDocQueryViolation(DocumentChZ row)
        {
            // Only status 5 has the CSV in FileData. Earlier statuses have nothing to show.
            if (row.Status == 5)
            {
                string csvText = System.Text.Encoding.Default.GetString(row.FileData);
                OpenCsvString(csvText);
            }
        }

        /// <summary>
        /// Loads the stored documents of the current object. Clear on the old list runs first, and
        /// then the field and the grid both point to the new list.
        /// </summary>
        private void btnSelectDoc_Click(object sender, EventArgs e)
        {
            if (curObject == null)
            {
                AppLogs.MessageLog("Объект не выбран. Продолжение невозможно", ELogStatus.Critical, true);
                return;
            }

            docList?.Clear();

            // After this the field holds the new list, so later Add calls from btnCreateDoc, the
            // withdrawal item and OnUnloadSaved go into it.
            docList = DocsChZ.SelectDoc(curObject.ID);
            dgvDocuments.DataSource = docList;
        }

        /// <summary>
        /// Preconditions for sending. The INN must be 10 or 12 digits. A 10-digit INN needs the
        /// object's KPP, and a 12-digit INN needs the object's FIAS id. The order matters: the
        /// empty check runs before the length is read.
        /// </summary>
        private bool CheckData()
        {
            // Example: INN "1234567890" (10 digits) with an empty object KPP stops at the next
            // check. With the KPP filled it passes, because the FIAS check applies only to 12
            // digits.
            if (string.IsNullOrWhiteSpace(curOrganization.IdentityNumber))
            {
                AppLogs.MessageLog("Не заполнен ИНН организации! Продолжение невозможно", ELogStatus.Critical, true);
                return false;
            }

            if (curOrganization.IdentityNumber.Length == 10 && string.IsNullOrWhiteSpace(curObject.TaxNumber))
            {
                AppLogs.MessageLog("Не заполнен КПП объекта! Продолжение невозможно", ELogStatus.Critical, true);
                return false;
            }

            // A 10-digit INN with an empty KPP has already returned above, so this check stops
            // only wrong lengths, for example 9 or 11 digits.
            if (curOrganization.IdentityNumber.Length != 10
                && curOrganization.IdentityNumber.Length != 12)
            {
                AppLogs.MessageLog("Неверно заполнен ИНН организации! Продолжение невозможно", ELogStatus.Critical, true);
                return false;
            }

            if (curOrganization.IdentityNumber.Length == 12 && string.IsNullOrWhiteSpace(curObject.AddressCode))
            {
                AppLogs.MessageLog("Не заполнен ФИАС ИД объекта! Продолжение невозможно", ELogStatus.Critical, true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the current row. The steps are the data checks, an optional resend confirmation, a
        /// JSON body built by OperType, the CreateDoc envelope, SendDoc then CreateDoc, status 1,
        /// and for taps the new status of each mark.
        /// </summary>
        private void btnSign_Click(object sender, EventArgs e)
        {
            if (dgvDocuments.CurrentRow == null) return;

            // CheckData runs before the row is read, so missing INN, KPP or FIAS data stops the
            // send before any prompt appears.
            if (!CheckData()) { return; }

            IBindingList ds = (IBindingList)dgvDocuments.DataSource;

            DocumentChZ doc = (DocumentChZ)ds[dgvDocuments.CurrentRow.Index];
            if (doc == null) return;

            // A status-1 document asks twice before a resend, and only the second Yes continues
            // and is logged.
            if (doc.Status == (int)EnumStatusChZ.Accepted)
            {
                DialogResult asking = MessageBox.Show("Вы уверены, что хотите отправить документ повторно?", "Повторная отправка!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (asking == DialogResult.Yes)
                {
                    asking = MessageBox.Show("Вы уверены, что хотите отправить документ повторно?", "Повторная отправка!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (asking != DialogResult.Yes) return;

                    ApplicationLog.Add($"Пользователь согласился на повторную отправку документа постановки на кран № [{doc.DocNumber}] в ГИС МТ");
                }
                else
                {
                    return;
                }
            }

            // docJSON stays empty for any OperType other than 1000 or 1001, and that ends the send
            // at the check below with a warning.
            string docJSON = string.Empty;
            // Only BeerTapJSON fills this list. For withdrawals it stays empty, and the excise
            // loop at the end does not run for them anyway.
            TeltaRexBindingList<WriteBeer> list = new TeltaRexBindingList<WriteBeer>();
            string productGroup = "beer";

            switch (doc.OperType)
            {
                case 1000:
                    docJSON = BeerTapJSON(doc, out list);
                    break;
                case 1001:
                    docJSON = WithDravalTurnoverJSON(doc, out productGroup);
                    break;
            }

            if (string.IsNullOrWhiteSpace(docJSON))
            {
                AppLogs.MessageLog("Ошибка формирования JSON документа. Продолжение невозможно", ELogStatus.Warning, true);
                return;
            }

            CreateDoc createDoc = new CreateDoc();
            createDoc.doc = docJSON;

            // The envelope type tells the service which kind of document the JSON holds:
            // CONNECT_TAP for taps, LK_RECEIPT for withdrawals.
            switch (doc.OperType)
            {
                case 1000:
                    createDoc.type = "CONNECT_TAP";
                    break;
                case 1001:
                    createDoc.type = "LK_RECEIPT";
                    break;
            }

            // SendDoc and CreateDoc take no document argument, so the envelope must be placed on
            // methods before they are called.
            methods.document = createDoc;

            // SendDoc runs before CreateDoc with the product group. For 1000 the group stays
            // "beer"; for 1001 it comes from the deserialized document.
            methods.SendDoc();

            string resultSending = methods.CreateDoc(productGroup);

            // The raw response is logged before the empty check, so an empty answer leaves a log
            // entry too.
            AppLogs.MessageLog("Ответ ГИС МТ на документ [Постановка на кран]:\n " + resultSending, ELogStatus.Critical, false);

            if (string.IsNullOrWhiteSpace(resultSending))
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой. Подробности в лог-файле", ELogStatus.Warning, true);
                return;
            }

            // Status becomes 1 only after a non-empty response. A second send of a status-1
            // document has to pass the double confirmation above.
            string[] dat;
            // Example: "01.02.2024 10:00:00_0_01.02.2024 10:00:00" becomes "01.02.2024
            // 10:00:00_1_<now>", keeping the creation time.
            dat = doc.DateWithStatus.Split('_');
            doc.DateWithStatus = $"{dat[0]}_{1}_{DateTime.Now}";
            doc.Update();
            // Repaints the grid so that the changed status and edit date show in the bound row.
            dgvDocuments.Refresh();

            // Marks change to ConnectTap only for tap documents, and only after the document
            // status was saved. A failed send returns earlier and leaves the marks as they were.
            if (doc.OperType == (int)ECodeOperationType.BeerTapOnDocChZ)
            {
                foreach (WriteBeer item in list)
                {
                    AppLogs.MessageLog($"Марка [{item.Cis}]. Изменён статус на [{(int)EStatusExcise.ConnectTap}] - [Отправлено в ЧЗ]", ELogStatus.Critical, false);
                    // Each mark is recorded as ConnectTap for the current object with the mark's
                    // GoodID. The amount is 0M and the remaining arguments are empty or zero.
                    Excises.AddExcise(item.Cis, EStatusExcise.ConnectTap, curObject.ID, item.GoodID, 0M, "", "", 0);
                }
            }
        }

        /// <summary>
        /// Turns the stored XML list of WriteBeer into the JSON body of a tap-connection document.
        /// FileData is decoded with Encoding.Default, loaded into an XmlDocument and deserialized
        /// from its InnerXml. Malformed XML makes LoadXml throw.
        /// </summary>
        private string BeerTapJSON(DocumentChZ doc, out TeltaRexBindingList<WriteBeer> listWrite)
        {
            listWrite = new TeltaRexBindingList<WriteBeer>();

            string xmlSource = System.Text.Encoding.Default.GetString(doc.FileData);

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlSource);

            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new StringReader(xmlDoc.InnerXml)))
            {
                // XmlSerializer expects the root element written for
                // TeltaRexBindingList<WriteBeer>, so FileData must have been saved with that same
                // type.
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(TeltaRexBindingList<WriteBeer>));

                listWrite = (TeltaRexBindingList<WriteBeer>)serializer.Deserialize(reader);
            }

            foreach (WriteBeer t in listWrite)
            {
                // Dates stored in the XML are normalised to yyyy-MM-dd. Example: "05.03.2024
                // 00:00:00" becomes "2024-03-05". When the setting is off, the expiration date is
                // set to null.
                DateTime dt = Convert.ToDateTime(t.ExpirationDate);
                t.ExpirationDate = CurrentSettings_v2.IsSendExpirationDateBeerTapChZ ? dt.ToString("yyyy-MM-dd") : null;

                // ConnectDate is always sent, formatted yyyy-MM-dd. Convert.ToDateTime parses with
                // the current culture, and a null string gives DateTime.MinValue, which is sent as
                // "0001-01-01".
                dt = Convert.ToDateTime(t.ConnectDate);
                t.ConnectDate = dt.ToString("yyyy-MM-dd");
            }

            // Each code carries its normalised dates. participantInn always comes from the current
            // organization, whatever INN the editor saw.
            ConnectedTap tap = new ConnectedTap();
            tap.codes = listWrite;
            tap.participantInn = curOrganization.IdentityNumber;

            // A 10-digit INN identifies the participant by INN plus the object's KPP. Any other
            // length, in practice the 12-digit one that CheckData allows, uses the object's FIAS
            // id instead. CheckData enforces the matching field before this runs.
            if (curOrganization.IdentityNumber.Length == 10)
            {
                tap.participantKpp = curObject.TaxNumber;
            }
            else
            {
                tap.fiasId = curObject.AddressCode;
            }

            string json = Newtonsoft.Json.JsonConvert.SerializeObject(tap);

            return json;
        }

        /// <summary>
        /// Same XML-to-object path as BeerTapJSON, but for a WithDravalTurnoverDocument. The dates
        /// are left as stored, ProductGroup is passed out for CreateDoc, and the whole object is
        /// serialized as it is.
        /// </summary>
        private string WithDravalTurnoverJSON(DocumentChZ doc, out string productGroup)
        {
            string xmlSource = System.Text.Encoding.Default.GetString(doc.FileData);

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlSource);

            // The deserialized object replaces this instance. A failed Deserialize throws before
            // ProductGroup is read.
            WithDravalTurnoverDocument withDravalTurnover = new WithDravalTurnoverDocument();

            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new StringReader(xmlDoc.InnerXml)))
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(WithDravalTurnoverDocument));
                withDravalTurnover = (WithDravalTurnoverDocument)serializer.Deserialize(reader);
            }

            productGroup = withDravalTurnover.ProductGroup;

            string json = Newtonsoft.Json.JsonConvert.SerializeObject(withDravalTurnover);

            return json;
        }

        /// <summary>
        /// Requests the FIAS id for the current object. If one exists, the user confirms the
        /// overwrite. GetFiasID then asks again and fills the text box, and the new value is saved
        /// inside a BeginEdit and EndEdit pair.
        /// </summary>
        private void lblObjFIAS_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(curObject.AddressCode))
            {
                DialogResult result = MessageBox.Show("У вас уже заполнен ФИАС ИД. Вы точно хотите запросить заново по ИНН (а не по адресу торговой точки)?",
                       "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result != DialogResult.Yes) return;

                ApplicationLog.Add("Пользователь согласился на перезапрос ФИАС ИД");
            }

            // GetFiasID writes its result straight into ktbAddressCode, and the lines below read
            // the new value from there.
            if (!GetFiasID()) return;
            // An empty result leaves the stored FIAS id unchanged.
            if (string.IsNullOrWhiteSpace(ktbAddressCode.Text)) return;

            // The log line is written before the save, so it appears even when Update then fails
            // and the edit is cancelled.
            ApplicationLog.Add($"Выполнен запрос ФИАС ИД. Значение [{curObject.AddressCode}] изменено на [{ktbAddressCode.Text}]");

            // The edit is rolled back if saving fails, so curObject keeps its previous
            // AddressCode.
            curObject.BeginEdit();
            curObject.AddressCode = ktbAddressCode.Text;
            if (!curObject.Update())
            {
                curObject.CancelEdit();
                return;
            }
            curObject.EndEdit();
        }

        /// <summary>
        /// Looks the organization up by INN through DaData's FindParty, using the token and URL
        /// from settings. It returns false when the user declines or DaData finds nothing.
        /// Otherwise it returns true, even when the FIAS id is null.
        /// </summary>
        private bool GetFiasID()
        {
            DialogResult res = MessageBox.Show("Вы действительно хотите запросить ФИАС ИД?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != DialogResult.Yes) return false;

            string token = LormeVan.BusinesLogic.CurrentSettings_v2.ApiTokenDadata;

            // The synchronous client blocks the UI thread until DaData answers.
            SuggestClientSync api = new SuggestClient(token, CurrentSettings_v2.ApiUrlDadata);

            var result = api.FindParty(curOrganization.IdentityNumber);

            // Only the first DaData party found for the organization INN is used. A missing
            // address leaves fias_id null, which the caller treats as nothing to save.
            if (result == null || result.suggestions.Count == 0) return false;

            var organization = result.suggestions[0];
            if (organization == null) return false;

            string fiasId = organization.data.address?.data?.fias_id;

            // The text box is overwritten even when fiasId is null, so a failed lookup clears what
            // was displayed.
            ktbAddressCode.Text = fiasId;

            return true;
        }

        /// <summary>
        /// Runs the rejected-receipts request under a wait window. Any exception from SendViolation
        /// is logged with a message box, and the window is closed in finally.
        /// </summary>
        private void kcmiRejectReceipts_Click(object sender, EventArgs e)
        {
            Violation violation = new Violation();
            ParametrsViolation parametrs = new ParametrsViolation();

            FParametrsViolation fParametrsViolation = new FParametrsViolation();
            fParametrsViolation.violation = violation;

            if (fParametrsViolation.ShowDialog() != DialogResult.OK) return;

            // ShowAsync is not awaited. The window stays up until the Close inside SendViolation
            // or the one in finally.
            WaitPlease.ShowAsync("");

            violation.parametrs = Newtonsoft.Json.JsonConvert.SerializeObject(parametrs);

            try
            {
                SendViolation(violation);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка при получении отклонений по чекам: " + ex.Message, ELogStatus.Critical, true);
            }
            finally
            {
                WaitPlease.Close();
            }
        }

        private void SendViolation(Violation violation)
        {
            // Collects QueryID and then ResultID. Response is re-serialized from it at each step,
            // so the stored record shows how far the request got.
            ViolationIDs violationIDs = new ViolationIDs();
            bool asking;

            // A rejected-receipts request is stored as OperType 1004 and moves through statuses 0
            // (created), 3 (query id stored), 4 (result id stored) and 5 (CSV saved in FileData).
            // Each step is saved before the next call, so an interrupted run leaves the last
            // reached status on record.
            DocumentChZ doc = new DocumentChZ
            {
                OperType = (int)ECodeOperationType.QueryViolation,
                ObjectID = curObject.ID,
                DateWithStatus = $"{DateTime.Now}_{0}_{DateTime.Now}",
                Response = Serializing_v2.ToSerializeJson(violation, Newtonsoft.Json.Formatting.Indented)
            };

            asking = doc.Add();
            if (!asking) return;

            ReportViolation report;
            asking = SendQueryViolation(violation, out report);
            if (!asking) return;

            // Example: created "01.02.2024 10:00:00" with status 0 becomes "01.02.2024
            // 10:00:00_3_<now>" once the query is accepted.
            string[] dat = doc.DateWithStatus.Split('_');
            doc.DateWithStatus = $"{dat[0]}_{3}_{DateTime.Now}";
            violationIDs.QueryID = report.Id;
            doc.Response = Serializing_v2.ToSerializeJson(violationIDs, Newtonsoft.Json.Formatting.Indented);
            asking = doc.Update();
            if (!asking) return;

            string id;
            // Polls synchronously on the UI thread, so the form does not respond until the query
            // finishes or fails.
            asking = GetStatusQueryViolation(report, violation, out id);
            if (!asking) return;

            violationIDs.ResultID = id;
            doc.Response = Serializing_v2.ToSerializeJson(violationIDs, Newtonsoft.Json.Formatting.Indented);
            dat = doc.DateWithStatus.Split('_');
            doc.DateWithStatus = $"{dat[0]}_{4}_{DateTime.Now}";
            asking = doc.Update();
            if (!asking) return;

            string csvFilePath;
            asking = GetFileQueryViolation(id, out csvFilePath);
            if (!asking) return;

            // Closes the wait window ahead of the modal CSV view that opens at the end. On success
            // this is the first Close, and the finally in the caller runs it again.
            WaitPlease.Close();

            using (StreamReader readText = new StreamReader(csvFilePath, Encoding.UTF8))
            {
                // The file is read as UTF-8 but stored with Encoding.Default, and
                // OpenDocQueryViolation decodes it with Encoding.Default. Both sides must keep the
                // same encoding.
                doc.FileData = Encoding.Default.GetBytes(readText.ReadToEnd());
            }

            dat = doc.DateWithStatus.Split('_');
            doc.DateWithStatus = $"{dat[0]}_{5}_{DateTime.Now}";
            asking = doc.Update();
            if (!asking) return;

            // The view is built from the extracted file, while the stored bytes feed later views
            // from btnViewDoc.
            OpenCsvFile(csvFilePath);
        }

        /// <summary>
        /// Returns false on an empty response or a null result from deserialization. Otherwise rep
        /// holds the report whose Id and CurrentStatus drive the polling.
        /// </summary>
        private bool SendQueryViolation(Violation violation, out ReportViolation rep)
        {
            rep = null;

            string tmpString = Newtonsoft.Json.JsonConvert.SerializeObject(violation);

            var serv = methods;
            string result = serv.SendQueryViolation(violation);

            if (string.IsNullOrWhiteSpace(result)) return false;

            rep = Newtonsoft.Json.JsonConvert.DeserializeObject<ReportViolation>(result);
            if (rep == null) return false;

            return true;
        }

        /// <summary>
        /// Works in two stages. It polls the query until COMPLETED and takes that result's id, then
        /// asks for the result's file list and hands back the id of the file in position 0.
        /// </summary>
        private bool GetStatusQueryViolation(ReportViolation rep, Violation violation, out string id)
        {
            id = string.Empty;

            string curStatus = rep.CurrentStatus.ToString();

            // Polls every 10 seconds with no upper limit while the status is PREPARATION. The wait
            // ends early when the response cannot be parsed or the query has failed, been
            // cancelled or archived.
            while (true)
            {
                // Read as dynamic, so currentStatus, id and later list are looked up by name at
                // run time on the service's JSON.
                var resultJson = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(methods.GetStatusQueryViolation(rep.Id, violation.productGroupCode));

                if (resultJson == null) return false;
                if (resultJson.currentStatus != Status.PREPARATION && resultJson.currentStatus != Status.COMPLETED) return false;

                // Проверяем статус 
                if (resultJson.currentStatus == Status.COMPLETED)
                {
                    id = resultJson.id;
                    break;
                }

                System.Threading.Thread.Sleep(10000);
            }

            // id is still empty only when the COMPLETED response carried an empty id.
            if (id == string.Empty) return false;

            var resultJSON = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(methods.GetIDFileQueryViolation(id));

            // The result id is replaced by the id of the first file in the list, which is what
            // GetFileQueryViolation downloads.
            id = resultJSON.list[0].id;
            if (id == string.Empty) return false;
            return true;
        }

        /// <summary>
        /// Downloads the result archive through methods, which returns a local file path. The
        /// archive is unpacked into the temp folder's "Extracted" subfolder, and the path of a CSV
        /// from it is returned.
        /// </summary>
        private bool GetFileQueryViolation(string id, out string csvFilePath)
        {
            csvFilePath = string.Empty;

            string zipFilePath = methods.GetFileQueryViolation(id);

            string tempFolder = Path.GetTempPath();

            string extractPath = Path.Combine(tempFolder, "Extracted");

            // The shared "Extracted" temp folder is wiped first, because ExtractToDirectory fails
            // if target files already exist. Only the first CSV found is used.
            if (Directory.Exists(extractPath))
            {
                Directory.Delete(extractPath, true);
            }

            System.IO.Compression.ZipFile.ExtractToDirectory(zipFilePath, extractPath);

            // Directory.GetFiles with a pattern searches only the top folder, so CSV files inside
            // subfolders of the archive are not found.
            var csvFiles = Directory.GetFiles(extractPath, "*.csv");

            if (csvFiles.Length == 0) return false;

            csvFilePath = csvFiles[0];
            return true;
        }

        /// <summary>
        /// Reads the CSV with a header row and comma delimiter into CsvRecord through CsvRecordMap,
        /// then shows it. Any read or mapping error is shown in a message box instead of being
        /// thrown.
        /// </summary>
        private void OpenCsvFile(string csvFilePath)
        {
            try
            {
                var config = new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
                {
                    IgnoreBlankLines = true,
                    HasHeaderRecord = true,
                    Delimiter = ",",
                };

                TeltaRexBindingList<CsvRecord> csvRecords = new TeltaRexBindingList<CsvRecord>();

                // StreamReader without an encoding argument reads UTF-8 unless a byte order mark
                // says otherwise.
                using (var reader = new StreamReader(csvFilePath))
                using (var csv = new CsvHelper.CsvReader(reader, config, false))
                {
                    csv.Context.RegisterClassMap<CsvRecordMap>();
                    // GetRecords yields rows lazily, so ToList reads them all while both readers
                    // are still open. Enumerating after the using blocks would fail.
                    csvRecords = new TeltaRexBindingList<CsvRecord>(csv.GetRecords<CsvRecord>().ToList());
                }

                OpenCsv(csvRecords);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при загрузке CSV-файла: " + ex.Message);
            }
        }

        /// <summary>
        /// Same parsing as OpenCsvFile, but over a string. btnViewDoc uses it for stored status-5
        /// documents.
        /// </summary>
        private void OpenCsvString(string csvString)
        {
            try
            {
                var config = new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
                {
                    IgnoreBlankLines = true,
                    HasHeaderRecord = true,
                    Delimiter = ",",
                };

                TeltaRexBindingList<CsvRecord> csvRecords = new TeltaRexBindingList<CsvRecord>();

                using (var stringReader = new StringReader(csvString))
                using (var csv = new CsvHelper.CsvReader(stringReader, config, false))
                {
                    csv.Context.RegisterClassMap<CsvRecordMap>();
                    csvRecords = new TeltaRexBindingList<CsvRecord>(csv.GetRecords<CsvRecord>().ToList());
                }

                OpenCsv(csvRecords);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при загрузке CSV-файла: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the records in a new modal window titled "Просмотр отклонений по чекам" with this
        /// form's icon. The grid fills the window, row headers are hidden, and the user cannot add
        /// or delete rows.
        /// </summary>
        private void OpenCsv(TeltaRexBindingList<CsvRecord> csvRecords)
        {
            Form newForm = new Form
            {
                Text = "Просмотр отклонений по чекам",
                Icon = this.Icon,
            };

            TeltaRexDataGridView teltaRexDataGridView = new TeltaRexDataGridView();
            teltaRexDataGridView.DataSource = csvRecords;
            teltaRexDataGridView.Dock = DockStyle.Fill;
            teltaRexDataGridView.RowHeadersVisible = false;
            teltaRexDataGridView.AllowUserToAddRows = false;
            teltaRexDataGridView.AllowUserToDeleteRows = false;

            newForm.Controls.Add(teltaRexDataGridView);
            newForm.ShowDialog();
        }

        /// <summary>
        /// Right button only. RowIndex is -1 on the header or the empty area below the rows, so no
        /// menu appears there.
        /// </summary>
        private void dgvDocuments_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            DataGridView.HitTestInfo hitTestInfo = dgvDocuments.HitTest(e.X, e.Y);
            if (hitTestInfo.RowIndex >= 0)
            {
                // A right click moves the current row under the cursor, because delete acts on
                // CurrentRow.
                dgvDocuments.CurrentCell = dgvDocuments.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];
                dgvDocuments.Rows[hitTestInfo.RowIndex].Selected = true;

                // The menu opens at the cursor's screen position.
                cmDelete.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// As an async void event handler it resumes on the UI thread after the await, so saving
        /// the snapshot and opening its dialog run there.
        /// </summary>
        private async void ExpirationMenu_Click(object sender, EventArgs e)
        {
            if (curObject == null)
            {
                AppLogs.MessageLog("Объект не выбран. Продолжение невозможно", ELogStatus.Critical, true);
                return;
            }

            if (MessageBox.Show(this, "Хотите отправить запрос сроков годности?", "Сроки годности", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != DialogResult.Yes)
                return;

            // _unloadBusy keeps the expiration and balance scans from overlapping. It is checked
            // after the prompt and cleared in finally, so an exception does not leave it stuck.
            if (_unloadBusy) return;

            // Requests a token only when none is held yet. If the token request fails, the scan
            // does not start.
            if (string.IsNullOrWhiteSpace(methods.tocken) && !methods.GetTocken()) return;

            _unloadBusy = true;
            WaitPlease.ShowAsync("");

            ExpirationScanResult result = null;
            string scanError = null;
            Exception scanException = null;

            try
            {
                // The scan runs on a worker thread so the UI keeps responding. Errors are captured
                // and reported only after the wait window is closed.
                result = await Task.Run(() => ExpirationScanner.Run(methods, null, CancellationToken.None));
            }
            catch (IntroducedCisException ex)
            {
                scanError = ex.Message;
            }
            catch (Exception ex)
            {
                scanException = ex;
            }
            finally
            {
                WaitPlease.Close();
                _unloadBusy = false;
            }

            if (scanException != null)
            {
                AppLogs.MessageLog(scanException, "", ELogStatus.Critical, false, true);
                return;
            }
            if (!string.IsNullOrWhiteSpace(scanError))
            {
                AppLogs.MessageLog(scanError, ELogStatus.Critical, true);
                return;
            }
            // A null result or snapshot ends silently, with nothing saved or shown.
            if (result == null || result.Snapshot == null)
                return;

            // The snapshot is shown even when saving the document failed; SaveExpiration has
            // already reported the failure.
            if (SaveExpiration(result.Snapshot, out DocumentChZ newDoc))
            {
                OnUnloadSaved(newDoc);
            }

            using (FExpirationSnapshot fExpirationSnapshot = new FExpirationSnapshot(result.Snapshot))
            {
                fExpirationSnapshot.ShowDialog(this);
            }
        }

        /// <summary>
        /// Follows ExpirationMenu_Click step for step, with BalanceScanner, SaveBalance and
        /// FBalanceSnapshot. Both handlers share _unloadBusy, so while one scan runs the other
        /// returns without a message.
        /// </summary>
        private async void BalanceMenu_Click(object sender, EventArgs e)
        {
            if (curObject == null)
            {
                AppLogs.MessageLog("Объект не выбран. Продолжение невозможно", ELogStatus.Critical, true);
                return;
            }

            if (MessageBox.Show(this, "Хотите отправить запрос остатка кодов?", "Остаток кодов", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != DialogResult.Yes)
                return;

            // Checked after the prompt, as in the expiration handler.
            if (_unloadBusy) return;

            if (string.IsNullOrWhiteSpace(methods.tocken) && !methods.GetTocken()) return;

            _unloadBusy = true;
            WaitPlease.ShowAsync("");

            BalanceScanResult result = null;
            string scanError = null;
            Exception scanException = null;

            try
            {
                // BalanceScanner.Run takes only the client and the token and, like the expiration
                // scan, cannot be cancelled.
                result = await Task.Run(() => BalanceScanner.Run(methods, CancellationToken.None));
            }
            catch (IntroducedCisException ex)
            {
                scanError = ex.Message;
            }
            catch (Exception ex)
            {
                scanException = ex;
            }
            finally
            {
                WaitPlease.Close();
                _unloadBusy = false;
            }

            if (scanException != null)
            {
                AppLogs.MessageLog(scanException, "", ELogStatus.Critical, false, true);
                return;
            }
            if (!string.IsNullOrWhiteSpace(scanError))
            {
                AppLogs.MessageLog(scanError, ELogStatus.Critical, true);
                return;
            }
            if (result == null || result.Snapshot == null)
                return;

            // As with expiration, the snapshot dialog opens even when saving fails, and
            // SaveBalance has already reported that failure.
            if (SaveBalance(result.Snapshot, out DocumentChZ newDoc))
            {
                OnUnloadSaved(newDoc);
            }

            using (FBalanceSnapshot fBalanceSnapshot = new FBalanceSnapshot(result.Snapshot))
            {
                fBalanceSnapshot.ShowDialog(this);
            }
        }

        /// <summary>
        /// Stores the snapshot as a finished report: status 5 from the start, FileData from
        /// ToFileData and an empty Response. Example: one group with Expired 0 and Within7 2 gives
        /// Note "есть замечания", while groups that are all zero with blank notes give an empty
        /// Note.
        /// </summary>
        private bool SaveExpiration(ExpirationSnapshot snapshot, out DocumentChZ doc)
        {
            // Remarks mean any group with expired items, items expiring within 7 days, or a note.
            // A null Groups collection counts as no remarks.
            bool hasRemarks =
                snapshot.Groups != null &&
                snapshot.Groups.Any(row => row.Expired > 0 || row.Within7 > 0 || !string.IsNullOrWhiteSpace(row.Note));

            doc = new DocumentChZ
            {
                OperType = (int)ECodeOperationType.ExpirationSnapshot,
                ObjectID = curObject.ID,
                DateWithStatus = $"{DateTime.Now}_{5}_{DateTime.Now}",
                FileData = snapshot.ToFileData(),
                Response = string.Empty,
                Note = hasRemarks ? "есть замечания" : string.Empty
            };

            // When Add fails, doc is set to null and false is returned, so the caller never adds
            // an unsaved document to the grid.
            if (!doc.Add())
            {
                AppLogs.MessageLog("Данные получены, сохранить документ не удалось", ELogStatus.Critical, true);
                doc = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same shape as SaveExpiration with OperType 1008. The remarks flag comes from the
        /// snapshot's own HasRemarks.
        /// </summary>
        private bool SaveBalance(BalanceSnapshot snapshot, out DocumentChZ doc)
        {
            doc = new DocumentChZ
            {
                OperType = (int)ECodeOperationType.IntroducedBalance,
                ObjectID = curObject.ID,
                DateWithStatus = $"{DateTime.Now}_{5}_{DateTime.Now}",
                FileData = snapshot.ToFileData(),
                Response = string.Empty,
                Note = snapshot.HasRemarks() ? "есть замечания" : string.Empty
            };

            if (!doc.Add())
            {
                AppLogs.MessageLog("Данные получены, сохранить документ не удалось", ELogStatus.Critical, true);
                doc = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the snapshot from the stored FileData. When the load fails, the error text is
        /// shown and nothing opens.
        /// </summary>
        private void OpenExpiration(DocumentChZ row)
        {
            ExpirationSnapshot snapshot;
            string error;
            if (!ExpirationSnapshot.TryLoad(row.FileData, out snapshot, out error))
            {
                AppLogs.MessageLog(error, ELogStatus.Critical, true);
                return;
            }

            using (FExpirationSnapshot fExpirationSnapshot = new FExpirationSnapshot(snapshot))
            {
                fExpirationSnapshot.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same as OpenExpiration, for the code-balance snapshot stored in FileData.
        /// </summary>
        private void OpenBalance(DocumentChZ row)
        {
            BalanceSnapshot snapshot;
            string error;
            if (!BalanceSnapshot.TryLoad(row.FileData, out snapshot, out error))
            {
                AppLogs.MessageLog(error, ELogStatus.Critical, true);
                return;
            }

            using (FBalanceSnapshot fBalanceSnapshot = new FBalanceSnapshot(snapshot))
            {
                fBalanceSnapshot.ShowDialog(this);
            }
        }

        /// <summary>
        /// docList can be replaced by the list from btnSelectDoc, so the grid is rebound only when
        /// it points somewhere else.
        /// </summary>
        private void OnUnloadSaved(DocumentChZ doc)
        {
            // A null docList is replaced by a new list, so the first saved report still has a list
            // to join.
            if (docList == null) docList = new TeltaRexBindingList<DocumentChZ>();
            docList.Add(doc);

            // Если сетка уже привязана к этому списку – достаточно просто перерисовать её (это быстрее и надежнее)
            if (dgvDocuments.DataSource != docList)
                dgvDocuments.DataSource = docList;

            dgvDocuments.Refresh();
        }

        /// <summary>
        /// Opens the editor with code 1001 and fills in the parties before it is shown. The
        /// document joins docList only when the dialog returns OK.
        /// </summary>
        private void kcmWithDravalTurnover_Click(object sender, EventArgs e)
        {
            if (curObject == null)
            {
                AppLogs.MessageLog("Объект не выбран. Продолжение невозможно", ELogStatus.Critical, true);
                return;
            }

            fWriteOffExcise fWriteOffExcise = new fWriteOffExcise(methods, curObject.ID, 1001);
            // Withdrawal documents are prefilled with the FIAS id, INN and KPP of the current
            // object and organization.
            fWriteOffExcise.dravalTurnover.FiasId = curObject.AddressCode;
            fWriteOffExcise.dravalTurnover.Inn = curOrganization.IdentityNumber;
            fWriteOffExcise.dravalTurnover.Kpp = curObject.TaxNumber;

            if (fWriteOffExcise.ShowDialog() != DialogResult.OK) { return; }

            docList.Add(fWriteOffExcise.doc);
        }

        /// <summary>
        /// Releases the components container, if one exists, before the base Form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stays null, because nothing in InitializeComponent creates it, so Dispose skips the
        /// call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the layout. tlpMain stacks the header group over a 62-pixel button panel, and
        /// inside it tlpDataInfo holds the organization, object and FIAS fields over the document
        /// grid. Both the KPP and "..." buttons open object selection, and both the INN and "..."
        /// buttons open organization selection.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fChestnyZnak));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pBottom = new System.Windows.Forms.Panel();
            this.btnOtherDocs = new Krypton.Toolkit.KryptonDropButton();
            this.kcmOtherDocs = new Krypton.Toolkit.KryptonContextMenu();
            this.kcmhUnload = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmiUnload = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiRejectReceipts = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmhOtherDoc = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmiOtherDoc = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmWithDravalTurnover = new Krypton.Toolkit.KryptonContextMenuItem();
            this.btnExcisesInfo = new System.Windows.Forms.Button();
            this.btnCreateDoc = new System.Windows.Forms.Button();
            this.btnViewDoc = new System.Windows.Forms.Button();
            this.btnSign = new System.Windows.Forms.Button();
            this.khgDocs = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgLoadDocuments = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgGetCert = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tlpDataInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblObject = new System.Windows.Forms.Label();
            this.lblOrganization = new System.Windows.Forms.Label();
            this.dgvDocuments = new System.Windows.Forms.DataGridView();
            this.colCreatedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEditedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperTypeText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ktbObject = new Krypton.Toolkit.KryptonTextBox();
            this.bsaObjectTaxNumber = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaSelectObject = new Krypton.Toolkit.ButtonSpecAny();
            this.ktbOrganization = new Krypton.Toolkit.KryptonTextBox();
            this.bsaIdentityNumber = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaSelectOrganization = new Krypton.Toolkit.ButtonSpecAny();
            this.lblAddressCode = new System.Windows.Forms.Label();
            this.ktbAddressCode = new Krypton.Toolkit.KryptonTextBox();
            this.bsaGetAddressCode = new Krypton.Toolkit.ButtonSpecAny();
            this.kryptonContextMenuItems2 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuCheckButton1 = new Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.kryptonContextMenuCheckButton3 = new Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.kryptonContextMenuRadioButton1 = new Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.kryptonContextMenuCheckButton4 = new Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpMain.SuspendLayout();
            this.pBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgDocs.Panel)).BeginInit();
            this.khgDocs.Panel.SuspendLayout();
            this.khgDocs.SuspendLayout();
            this.tlpDataInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pBottom, 0, 1);
            this.tlpMain.Controls.Add(this.khgDocs, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.Size = new System.Drawing.Size(1279, 650);
            this.tlpMain.TabIndex = 0;
            // 
            // pBottom
            // 
            this.pBottom.BackColor = System.Drawing.Color.White;
            this.pBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBottom.Controls.Add(this.btnOtherDocs);
            this.pBottom.Controls.Add(this.btnExcisesInfo);
            this.pBottom.Controls.Add(this.btnCreateDoc);
            this.pBottom.Controls.Add(this.btnViewDoc);
            this.pBottom.Controls.Add(this.btnSign);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottom.Location = new System.Drawing.Point(0, 588);
            this.pBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(1279, 62);
            this.pBottom.TabIndex = 3;
            // 
            // btnOtherDocs
            // 
            this.btnOtherDocs.ButtonStyle = Krypton.Toolkit.ButtonStyle.Custom3;
            this.btnOtherDocs.DropDownOrientation = Krypton.Toolkit.VisualOrientation.Top;
            this.btnOtherDocs.KryptonContextMenu = this.kcmOtherDocs;
            this.btnOtherDocs.Location = new System.Drawing.Point(250, 2);
            this.btnOtherDocs.Name = "btnOtherDocs";
            this.btnOtherDocs.OverrideDefault.Back.Color1 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.OverrideDefault.Back.Color2 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.OverrideDefault.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.btnOtherDocs.OverrideFocus.Back.Color1 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.OverrideFocus.Back.Color2 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.OverrideFocus.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.btnOtherDocs.Size = new System.Drawing.Size(240, 54);
            this.btnOtherDocs.Splitter = false;
            this.btnOtherDocs.StateCommon.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.btnOtherDocs.StateCommon.Back.Color2 = System.Drawing.Color.Goldenrod;
            this.btnOtherDocs.StateCommon.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.btnOtherDocs.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | Krypton.Toolkit.PaletteDrawBorders.Left)
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnOtherDocs.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnOtherDocs.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOtherDocs.StateNormal.Back.Color1 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.StateNormal.Back.Color2 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.StateNormal.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.btnOtherDocs.StatePressed.Back.Color1 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.StatePressed.Back.Color2 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.StatePressed.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.btnOtherDocs.StateTracking.Back.Color1 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.StateTracking.Back.Color2 = System.Drawing.Color.DimGray;
            this.btnOtherDocs.StateTracking.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.btnOtherDocs.TabIndex = 6;
            this.btnOtherDocs.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.btnOtherDocs.Values.Text = "Другие документы";
            // 
            // kcmOtherDocs
            // 
            this.kcmOtherDocs.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmhUnload,
            this.kcmiUnload,
            this.kcmhOtherDoc,
            this.kcmiOtherDoc});
            // 
            // kcmhUnload
            // 
            this.kcmhUnload.Text = "Выгрузки";
            // 
            // kcmiUnload
            // 
            this.kcmiUnload.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiRejectReceipts});
            // 
            // kcmiRejectReceipts
            // 
            this.kcmiRejectReceipts.Text = "Отклонения по чекам";
            this.kcmiRejectReceipts.Click += new System.EventHandler(this.kcmiRejectReceipts_Click);
            // 
            // kcmhOtherDoc
            // 
            this.kcmhOtherDoc.Text = "Другие документы";
            // 
            // kcmiOtherDoc
            // 
            this.kcmiOtherDoc.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmWithDravalTurnover});
            // 
            // kcmWithDravalTurnover
            // 
            this.kcmWithDravalTurnover.Text = "Вывод из оборота";
            this.kcmWithDravalTurnover.Click += new System.EventHandler(this.kcmWithDravalTurnover_Click);
            // 
            // btnExcisesInfo
            // 
            this.btnExcisesInfo.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnExcisesInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcisesInfo.FlatAppearance.BorderSize = 0;
            this.btnExcisesInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcisesInfo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnExcisesInfo.ForeColor = System.Drawing.Color.White;
            this.btnExcisesInfo.Location = new System.Drawing.Point(497, 3);
            this.btnExcisesInfo.Margin = new System.Windows.Forms.Padding(4);
            this.btnExcisesInfo.Name = "btnExcisesInfo";
            this.btnExcisesInfo.Size = new System.Drawing.Size(240, 54);
            this.btnExcisesInfo.TabIndex = 5;
            this.btnExcisesInfo.Text = "Проверка кодов маркировки";
            this.btnExcisesInfo.UseVisualStyleBackColor = false;
            this.btnExcisesInfo.Visible = false;
            this.btnExcisesInfo.Click += new System.EventHandler(this.btnExcisesInfo_Click);
            // 
            // btnCreateDoc
            // 
            this.btnCreateDoc.BackColor = System.Drawing.Color.ForestGreen;
            this.btnCreateDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateDoc.FlatAppearance.BorderSize = 0;
            this.btnCreateDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateDoc.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCreateDoc.ForeColor = System.Drawing.Color.White;
            this.btnCreateDoc.Location = new System.Drawing.Point(3, 2);
            this.btnCreateDoc.Margin = new System.Windows.Forms.Padding(4);
            this.btnCreateDoc.Name = "btnCreateDoc";
            this.btnCreateDoc.Size = new System.Drawing.Size(240, 54);
            this.btnCreateDoc.TabIndex = 4;
            this.btnCreateDoc.Text = "Создать постановку на кран";
            this.btnCreateDoc.UseVisualStyleBackColor = false;
            this.btnCreateDoc.Click += new System.EventHandler(this.btnCreateDoc_Click);
            // 
            // btnViewDoc
            // 
            this.btnViewDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewDoc.BackColor = System.Drawing.Color.Gray;
            this.btnViewDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewDoc.FlatAppearance.BorderSize = 0;
            this.btnViewDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewDoc.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnViewDoc.ForeColor = System.Drawing.Color.White;
            this.btnViewDoc.Location = new System.Drawing.Point(1034, 2);
            this.btnViewDoc.Margin = new System.Windows.Forms.Padding(4);
            this.btnViewDoc.Name = "btnViewDoc";
            this.btnViewDoc.Size = new System.Drawing.Size(240, 54);
            this.btnViewDoc.TabIndex = 1;
            this.btnViewDoc.Text = "Просмотреть";
            this.btnViewDoc.UseVisualStyleBackColor = false;
            this.btnViewDoc.Click += new System.EventHandler(this.btnViewDoc_Click);
            // 
            // btnSign
            // 
            this.btnSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSign.BackColor = System.Drawing.Color.DarkOrange;
            this.btnSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSign.FlatAppearance.BorderSize = 0;
            this.btnSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSign.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSign.ForeColor = System.Drawing.Color.White;
            this.btnSign.Location = new System.Drawing.Point(786, 2);
            this.btnSign.Margin = new System.Windows.Forms.Padding(4);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(240, 54);
            this.btnSign.TabIndex = 0;
            this.btnSign.Text = "Отправить";
            this.btnSign.UseVisualStyleBackColor = false;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // khgDocs
            // 
            this.khgDocs.ButtonSpecs.Add(this.bshgLoadDocuments);
            this.khgDocs.ButtonSpecs.Add(this.bshgGetCert);
            this.khgDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgDocs.Location = new System.Drawing.Point(0, 0);
            this.khgDocs.Margin = new System.Windows.Forms.Padding(0);
            // 
            // khgDocs.Panel
            // 
            this.khgDocs.Panel.Controls.Add(this.tlpDataInfo);
            this.khgDocs.Size = new System.Drawing.Size(1279, 588);
            this.khgDocs.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgDocs.TabIndex = 9;
            this.khgDocs.ValuesPrimary.Heading = "Документы";
            this.khgDocs.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgDocs.ValuesPrimary.Image")));
            this.khgDocs.ValuesSecondary.Heading = "Токен не получен";
            // 
            // bshgLoadDocuments
            // 
            this.bshgLoadDocuments.Image = ((System.Drawing.Image)(resources.GetObject("bshgLoadDocuments.Image")));
            this.bshgLoadDocuments.Text = "Загрузить документы";
            this.bshgLoadDocuments.UniqueName = "08c692d62db242b283d955cd22f1fe2f";
            this.bshgLoadDocuments.Click += new System.EventHandler(this.btnSelectDoc_Click);
            // 
            // bshgGetCert
            // 
            this.bshgGetCert.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgGetCert.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgGetCert.Text = "Запросить токен";
            this.bshgGetCert.UniqueName = "0db90f33ccda4f5bb9c7bcb459ebd33d";
            this.bshgGetCert.Click += new System.EventHandler(this.lblCert_Click);
            // 
            // tlpDataInfo
            // 
            this.tlpDataInfo.ColumnCount = 4;
            this.tlpDataInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDataInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDataInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDataInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpDataInfo.Controls.Add(this.lblObject, 2, 0);
            this.tlpDataInfo.Controls.Add(this.lblOrganization, 0, 0);
            this.tlpDataInfo.Controls.Add(this.dgvDocuments, 0, 2);
            this.tlpDataInfo.Controls.Add(this.ktbObject, 2, 1);
            this.tlpDataInfo.Controls.Add(this.ktbOrganization, 0, 1);
            this.tlpDataInfo.Controls.Add(this.lblAddressCode, 3, 0);
            this.tlpDataInfo.Controls.Add(this.ktbAddressCode, 3, 1);
            this.tlpDataInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDataInfo.Location = new System.Drawing.Point(0, 0);
            this.tlpDataInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDataInfo.Name = "tlpDataInfo";
            this.tlpDataInfo.RowCount = 3;
            this.tlpDataInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDataInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDataInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDataInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDataInfo.Size = new System.Drawing.Size(1277, 508);
            this.tlpDataInfo.TabIndex = 0;
            // 
            // lblObject
            // 
            this.lblObject.BackColor = System.Drawing.Color.Transparent;
            this.lblObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblObject.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblObject.ForeColor = System.Drawing.Color.Black;
            this.lblObject.Location = new System.Drawing.Point(645, 0);
            this.lblObject.Margin = new System.Windows.Forms.Padding(7, 0, 4, 0);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(308, 25);
            this.lblObject.TabIndex = 2;
            this.lblObject.Text = "Объект";
            this.lblObject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblOrganization
            // 
            this.tlpDataInfo.SetColumnSpan(this.lblOrganization, 2);
            this.lblOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrganization.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOrganization.ForeColor = System.Drawing.Color.Black;
            this.lblOrganization.Location = new System.Drawing.Point(7, 0);
            this.lblOrganization.Margin = new System.Windows.Forms.Padding(7, 0, 4, 0);
            this.lblOrganization.Name = "lblOrganization";
            this.lblOrganization.Size = new System.Drawing.Size(627, 25);
            this.lblOrganization.TabIndex = 2;
            this.lblOrganization.Text = "Организация";
            this.lblOrganization.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dgvDocuments
            // 
            this.dgvDocuments.AllowUserToAddRows = false;
            this.dgvDocuments.AllowUserToDeleteRows = false;
            this.dgvDocuments.AllowUserToResizeRows = false;
            this.dgvDocuments.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvDocuments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDocuments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocuments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCreatedDate,
            this.colEditedDate,
            this.colOperTypeText,
            this.colStatus,
            this.colID});
            this.tlpDataInfo.SetColumnSpan(this.dgvDocuments, 4);
            this.dgvDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDocuments.Location = new System.Drawing.Point(0, 65);
            this.dgvDocuments.Margin = new System.Windows.Forms.Padding(0);
            this.dgvDocuments.Name = "dgvDocuments";
            this.dgvDocuments.ReadOnly = true;
            this.dgvDocuments.RowHeadersVisible = false;
            this.dgvDocuments.RowHeadersWidth = 51;
            this.dgvDocuments.RowTemplate.Height = 24;
            this.dgvDocuments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDocuments.Size = new System.Drawing.Size(1277, 443);
            this.dgvDocuments.TabIndex = 9;
            this.dgvDocuments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvDocuments_MouseDown);
            // 
            // colCreatedDate
            // 
            this.colCreatedDate.DataPropertyName = "CreatedDate";
            dataGridViewCellStyle1.Format = "g";
            dataGridViewCellStyle1.NullValue = null;
            this.colCreatedDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.colCreatedDate.HeaderText = "Дата создания";
            this.colCreatedDate.MinimumWidth = 6;
            this.colCreatedDate.Name = "colCreatedDate";
            this.colCreatedDate.ReadOnly = true;
            this.colCreatedDate.Visible = false;
            this.colCreatedDate.Width = 125;
            // 
            // colEditedDate
            // 
            this.colEditedDate.DataPropertyName = "EditedDate";
            dataGridViewCellStyle2.Format = "g";
            dataGridViewCellStyle2.NullValue = null;
            this.colEditedDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.colEditedDate.HeaderText = "Дата изменения";
            this.colEditedDate.MinimumWidth = 6;
            this.colEditedDate.Name = "colEditedDate";
            this.colEditedDate.ReadOnly = true;
            this.colEditedDate.Width = 125;
            // 
            // colOperTypeText
            // 
            this.colOperTypeText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOperTypeText.DataPropertyName = "OperTypeText";
            this.colOperTypeText.HeaderText = "Операция. Номер документа";
            this.colOperTypeText.MinimumWidth = 6;
            this.colOperTypeText.Name = "colOperTypeText";
            this.colOperTypeText.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "StatusText";
            this.colStatus.HeaderText = "Статус";
            this.colStatus.MinimumWidth = 6;
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 125;
            // 
            // colID
            // 
            this.colID.DataPropertyName = "ID";
            this.colID.HeaderText = "ID";
            this.colID.MinimumWidth = 6;
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Visible = false;
            this.colID.Width = 125;
            // 
            // ktbObject
            // 
            this.ktbObject.ButtonSpecs.Add(this.bsaObjectTaxNumber);
            this.ktbObject.ButtonSpecs.Add(this.bsaSelectObject);
            this.ktbObject.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbObject.CueHint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbObject.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbObject.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbObject.Location = new System.Drawing.Point(642, 29);
            this.ktbObject.Margin = new System.Windows.Forms.Padding(4);
            this.ktbObject.Name = "ktbObject";
            this.ktbObject.ReadOnly = true;
            this.ktbObject.Size = new System.Drawing.Size(311, 32);
            this.ktbObject.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbObject.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | Krypton.Toolkit.PaletteDrawBorders.Left)
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbObject.StateCommon.Border.Rounding = 4F;
            this.ktbObject.TabIndex = 10;
            this.ktbObject.WordWrap = false;
            // 
            // bsaObjectTaxNumber
            // 
            this.bsaObjectTaxNumber.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaObjectTaxNumber.Text = "КПП";
            this.bsaObjectTaxNumber.UniqueName = "990e3e1effac4e91811122dfe8205824";
            this.bsaObjectTaxNumber.Click += new System.EventHandler(this.lblObjeText_Click);
            // 
            // bsaSelectObject
            // 
            this.bsaSelectObject.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaSelectObject.Text = "...";
            this.bsaSelectObject.UniqueName = "5d352905464f49b189965a5b4eb8bc88";
            this.bsaSelectObject.Click += new System.EventHandler(this.lblObjeText_Click);
            // 
            // ktbOrganization
            // 
            this.ktbOrganization.ButtonSpecs.Add(this.bsaIdentityNumber);
            this.ktbOrganization.ButtonSpecs.Add(this.bsaSelectOrganization);
            this.tlpDataInfo.SetColumnSpan(this.ktbOrganization, 2);
            this.ktbOrganization.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbOrganization.CueHint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbOrganization.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbOrganization.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbOrganization.Location = new System.Drawing.Point(4, 29);
            this.ktbOrganization.Margin = new System.Windows.Forms.Padding(4);
            this.ktbOrganization.Name = "ktbOrganization";
            this.ktbOrganization.ReadOnly = true;
            this.ktbOrganization.Size = new System.Drawing.Size(630, 32);
            this.ktbOrganization.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbOrganization.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | Krypton.Toolkit.PaletteDrawBorders.Left)
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbOrganization.StateCommon.Border.Rounding = 4F;
            this.ktbOrganization.TabIndex = 11;
            this.ktbOrganization.WordWrap = false;
            // 
            // bsaIdentityNumber
            // 
            this.bsaIdentityNumber.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
            this.bsaIdentityNumber.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaIdentityNumber.Text = "ИНН";
            this.bsaIdentityNumber.UniqueName = "b68b980cd56a4d03a08dc88c4e57632b";
            this.bsaIdentityNumber.Click += new System.EventHandler(this.lblOrgTxt_Click);
            // 
            // bsaSelectOrganization
            // 
            this.bsaSelectOrganization.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaSelectOrganization.Text = "...";
            this.bsaSelectOrganization.UniqueName = "5d352905464f49b189965a5b4eb8bc88";
            this.bsaSelectOrganization.Click += new System.EventHandler(this.lblOrgTxt_Click);
            // 
            // lblAddressCode
            // 
            this.lblAddressCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddressCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddressCode.Location = new System.Drawing.Point(964, 0);
            this.lblAddressCode.Margin = new System.Windows.Forms.Padding(7, 0, 4, 0);
            this.lblAddressCode.Name = "lblAddressCode";
            this.lblAddressCode.Size = new System.Drawing.Size(309, 25);
            this.lblAddressCode.TabIndex = 5;
            this.lblAddressCode.Text = "ФИАС";
            this.lblAddressCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ktbAddressCode
            // 
            this.ktbAddressCode.ButtonSpecs.Add(this.bsaGetAddressCode);
            this.ktbAddressCode.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbAddressCode.CueHint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbAddressCode.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbAddressCode.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbAddressCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbAddressCode.Location = new System.Drawing.Point(961, 29);
            this.ktbAddressCode.Margin = new System.Windows.Forms.Padding(4);
            this.ktbAddressCode.Name = "ktbAddressCode";
            this.ktbAddressCode.ReadOnly = true;
            this.ktbAddressCode.Size = new System.Drawing.Size(312, 29);
            this.ktbAddressCode.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbAddressCode.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | Krypton.Toolkit.PaletteDrawBorders.Left)
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbAddressCode.StateCommon.Border.Rounding = 4F;
            this.ktbAddressCode.TabIndex = 12;
            this.ktbAddressCode.WordWrap = false;
            // 
            // bsaGetAddressCode
            // 
            this.bsaGetAddressCode.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaGetAddressCode.Text = "...";
            this.bsaGetAddressCode.UniqueName = "5d352905464f49b189965a5b4eb8bc88";
            this.bsaGetAddressCode.Visible = false;
            this.bsaGetAddressCode.Click += new System.EventHandler(this.lblObjFIAS_Click);
            // 
            // kryptonContextMenuCheckButton1
            // 
            this.kryptonContextMenuCheckButton1.Text = "CheckButton";
            // 
            // kryptonContextMenuCheckButton3
            // 
            this.kryptonContextMenuCheckButton3.Text = "CheckButton";
            // 
            // kryptonContextMenuCheckButton4
            // 
            this.kryptonContextMenuCheckButton4.Text = "CheckButton";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "CreatedDate";
            dataGridViewCellStyle3.Format = "g";
            dataGridViewCellStyle3.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.HeaderText = "Дата создания";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 125;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "EditedDate";
            dataGridViewCellStyle4.Format = "g";
            dataGridViewCellStyle4.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn2.HeaderText = "Дата изменения";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 125;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "OperTypeText";
            this.dataGridViewTextBoxColumn3.HeaderText = "Операция. Номер документа";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "StatusText";
            this.dataGridViewTextBoxColumn4.HeaderText = "Статус";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 125;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn5.HeaderText = "ID";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn5.Width = 125;
            // 
            // fChestnyZnak
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1279, 650);
            this.Controls.Add(this.tlpMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fChestnyZnak";
            this.Text = "Честный знак";
            this.tlpMain.ResumeLayout(false);
            this.pBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDocs.Panel)).EndInit();
            this.khgDocs.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDocs)).EndInit();
            this.khgDocs.ResumeLayout(false);
            this.tlpDataInfo.ResumeLayout(false);
            this.tlpDataInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.Button btnCreateDoc;
        private System.Windows.Forms.Button btnViewDoc;
        private System.Windows.Forms.Button btnSign;
        private System.Windows.Forms.Label lblOrganization;
        private System.Windows.Forms.Label lblObject;
        private System.Windows.Forms.Label lblAddressCode;
        /// <summary>
        /// Read-only, with full-row selection. It is bound to docList, and right-clicking a row
        /// opens the delete menu.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvDocuments;
        private System.Windows.Forms.Button btnExcisesInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreatedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEditedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperTypeText;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        /// <summary>
        /// Header group. Its secondary heading and colours show whether a token is held.
        /// </summary>
        private Krypton.Toolkit.KryptonHeaderGroup khgDocs;
        /// <summary>
        /// Header button that runs btnSelectDoc_Click to load the documents.
        /// </summary>
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgLoadDocuments;
        private System.Windows.Forms.TableLayoutPanel tlpDataInfo;
        private Krypton.Toolkit.KryptonTextBox ktbObject;
        private Krypton.Toolkit.ButtonSpecAny bsaSelectObject;
        private Krypton.Toolkit.KryptonTextBox ktbOrganization;
        private Krypton.Toolkit.ButtonSpecAny bsaSelectOrganization;
        /// <summary>
        /// Read-only. SelectObject fills it with the object's address code, and GetFiasID with a
        /// newly looked-up FIAS id.
        /// </summary>
        private Krypton.Toolkit.KryptonTextBox ktbAddressCode;
        /// <summary>
        /// Created hidden. SelectObject makes it visible when the object has no address code.
        /// </summary>
        private Krypton.Toolkit.ButtonSpecAny bsaGetAddressCode;
        /// <summary>
        /// Shows the organization's INN as its text and opens organization selection when clicked.
        /// </summary>
        private Krypton.Toolkit.ButtonSpecAny bsaIdentityNumber;
        /// <summary>
        /// Shows the object's KPP as its text and opens object selection when clicked.
        /// </summary>
        private Krypton.Toolkit.ButtonSpecAny bsaObjectTaxNumber;
        /// <summary>
        /// Secondary-header button that runs lblCert_Click to request a token.
        /// </summary>
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgGetCert;
        private Krypton.Toolkit.KryptonDropButton btnOtherDocs;
        private Krypton.Toolkit.KryptonContextMenu kcmOtherDocs;
        /// <summary>
        /// Holds the rejected-receipts item from InitializeComponent plus the expiration and
        /// balance items added in the constructor.
        /// </summary>
        private Krypton.Toolkit.KryptonContextMenuItems kcmiUnload;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiRejectReceipts;
        private Krypton.Toolkit.KryptonContextMenuHeading kcmhUnload;
        private Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private Krypton.Toolkit.KryptonContextMenuCheckButton kryptonContextMenuCheckButton1;
        private Krypton.Toolkit.KryptonContextMenuItems kcmiOtherDoc;
        /// <summary>
        /// Menu item that opens the withdrawal editor through kcmWithDravalTurnover_Click.
        /// </summary>
        private Krypton.Toolkit.KryptonContextMenuItem kcmWithDravalTurnover;
        private Krypton.Toolkit.KryptonContextMenuCheckButton kryptonContextMenuCheckButton3;
        private Krypton.Toolkit.KryptonContextMenuRadioButton kryptonContextMenuRadioButton1;
        private Krypton.Toolkit.KryptonContextMenuCheckButton kryptonContextMenuCheckButton4;
        private Krypton.Toolkit.KryptonContextMenuHeading kcmhOtherDoc;
    }
}
