/*
 * Builds and runs the form's document tabs: it picks tabs and fills grids from the configured
 * provider, saves and restores form settings to a JSON file, and lets the user hide grid columns
 * through a right-click menu on the header. On load, FormLoad runs first, using the current
 * settings object, and Deserializing runs after it; restoring the settings can change the selected
 * object and the checkboxes, which can refilter the formal grid. Each provider loader enriches its
 * documents with rows from listDataBaseDocs and assigns a BindingSource, whose DataSourceChanged
 * handler then binds the grid. Column visibility works through a context menu rebuilt on every
 * header right-click, with the Click and Opening handlers reading the selected tab to find the
 * grid.
 */
using CylaRen.Methods;
using CylaRen.Models;
using CylaRen.Models.ModelsPlatforma;
using CylaRen.Models.ModelsPotok;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using System.IO.Compression;
using Newtonsoft.Json.Linq;

namespace CylaRen
{
    public partial class fEDOConnectorMain : Form
    {
        /// <summary>
        /// Writes the selected object's ID and both checkbox states to a per-form JSON file named
        /// after the form's Name; with no object selected the ID is stored as 0.
        /// </summary>
        private void Serializing()
        {
            try
            {
                SerializationData serializationData = new SerializationData
                {
                    FormEDO = new FormEDO
                    {
                        ObjectID = CurrentSettings_v2.EDOObject == null ? 0 : CurrentSettings_v2.EDOObject.ID,
                        isUnvisibleAcceptedDoc = chbViewAcceptedDocs.Checked,
                        hideSignedBelarusDocs = chbHideSignedBelarusDocs.Checked
                    }
                };
                string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(serializationData, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(Paths.GetPathSerialization + Name + ".json", jsonData);
            }
            catch (Exception ex)
            {
                // Failures are logged, not rethrown, so closing the form is not blocked by a write
                // error.
                AppLogs.MessageLog(ex, "Ошибка сериализации формы ЭДО.", ELogStatus.Critical);
            }
        }
        /// <summary>
        /// Restores what Serializing wrote; a missing file or a null result leaves the form as it
        /// is, and any other failure is logged.
        /// </summary>
        private void Deserializing()
        {
            try
            {
                string strPath = Paths.GetPathSerialization + Name + ".json";
                FileInfo fileInfo = new FileInfo(strPath);
                if (!fileInfo.Exists)
                {
                    return;
                }
                string readFile = File.ReadAllText(strPath);
                SerializationData deserialezitionData = Newtonsoft.Json.JsonConvert.DeserializeObject<SerializationData>(readFile);
                if (deserialezitionData == null)
                {
                    return;
                }

                // FirstOrDefault yields null when no object has the stored ID, so a saved 0 or a
                // removed object clears the selection.
                CurrentSettings_v2.EDOObject = TeltaRexData.Objects.FirstOrDefault(x => x.ID == deserialezitionData.FormEDO.ObjectID);
                // Setting Checked raises CheckedChanged only when the value actually changes, and
                // that handler refilters the formal grid.
                chbViewAcceptedDocs.Checked = deserialezitionData.FormEDO.isUnvisibleAcceptedDoc;
                // The raw JSON is probed because a file written without this key would deserialize
                // it as false; only when the key is present does it overwrite the checkbox's
                // current state.
                bool hideSignedBelarusDocsExist = JObject.Parse(readFile)["FormEDO"]?["hideSignedBelarusDocs"] != null;
                if (hideSignedBelarusDocsExist)
                {
                    chbHideSignedBelarusDocs.Checked = deserialezitionData.FormEDO.hideSignedBelarusDocs;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка десериализации формы ЭДО.", ELogStatus.Critical);
            }
        }
        /// <summary>
        /// Syncs each menu item's check mark with the Visible flag of the column whose Name matches
        /// the item's Name, as set when the menu was built.
        /// </summary>
        private void subItemDgvColunVisible_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataGridView dgv = new DataGridView();

            if (tcMain.SelectedTab.Name == nameof(tpFormalDoc))
                dgv = dgvFormalDocs;
            else if (tcMain.SelectedTab.Name == nameof(tpUnFormalDoc))
                dgv = dgvUnFormalDocs;
            else if (tcMain.SelectedTab.Name == nameof(tpOutDoc))
                dgv = dgvOutDocs;

            foreach (ToolStripMenuItem dropSubItem in cmsDgvColumnVisible.Items)
            {
                dropSubItem.Checked = dgv.Columns[dropSubItem.Name].Visible;
            }
        }
        /// <summary>
        /// Flips the Visible flag of the column named by the clicked menu item, so one click hides
        /// a shown column or shows a hidden one.
        /// </summary>
        private void subItemDgvColunVisible_Click(object sender, EventArgs e)
        {
            DataGridView dgv = new DataGridView();

            // The out-documents tab toggles columns in its own grid; any other tab than the formal
            // one toggles columns in the unformal grid.
            if (tcMain.SelectedTab.Name == nameof(tpFormalDoc))
                dgv = dgvFormalDocs;
            else if (tcMain.SelectedTab.Name == nameof(tpOutDoc))
                dgv = dgvOutDocs;
            else
                dgv = dgvUnFormalDocs;

            if (dgv.Columns[(sender as ToolStripMenuItem).Name].Visible == false)
                dgv.Columns[(sender as ToolStripMenuItem).Name].Visible = true;
            else
                dgv.Columns[(sender as ToolStripMenuItem).Name].Visible = false;
        }
        /// <summary>
        /// A right click on a column header opens the column menu for that grid; a right click
        /// elsewhere opens cmsMain, but only in the grid named dgvFormalDocs.
        /// </summary>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if(((DataGridView)sender).HitTest(e.X, e.Y).Type == DataGridViewHitTestType.ColumnHeader)
                    DgvColumnVisible(sender, e);
                else if (((DataGridView)sender).Name == "dgvFormalDocs")
                    cmsMain.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Repeats the button and hit-test checks, so it does nothing when called for a left click
        /// or outside a header.
        /// </summary>
        private void DgvColumnVisible(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            DataGridView dgv = (DataGridView)sender;
            if (dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.ColumnHeader)
                return;

            // A fresh menu is built on each call, so its items always match the columns of the
            // grid that was clicked.
            cmsDgvColumnVisible = new ContextMenuStrip();
            cmsDgvColumnVisible.Items.Clear();

            foreach (DataGridViewColumn column in dgv.Columns)
            {
                string nameCell = column.HeaderText;
                string columnName = column.Name;

                // Items are keyed by the column Name and show the HeaderText; the Click and
                // Opening handlers rely on that Name to find the column again.
                cmsDgvColumnVisible.Items.Add(columnName).Name = columnName;
                cmsDgvColumnVisible.Items[columnName].Text = nameCell;
                cmsDgvColumnVisible.Items[columnName].Click += new EventHandler(subItemDgvColunVisible_Click);
                cmsDgvColumnVisible.Opening += new System.ComponentModel.CancelEventHandler(subItemDgvColunVisible_Opening);
            }
            cmsDgvColumnVisible.Show(Control.MousePosition);
        }

        /// <summary>
        /// FormLoad needs CurrentSettings_v2.EDOObject already set, since it reads its ID;
        /// Deserializing, called after, can then replace the object and the checkbox states.
        /// </summary>
        private void fEDOConnectorMain_Load(object sender, EventArgs e)
        {
            FormLoad();
            AppLogs.MessageLog($"Открыт модуль работы с ЭДО", ELogStatus.Critical);
            Deserializing();
        }
        private void FormLoad()
        {
            AppLogs.MessageLog("Фильтрация и получение документов...", ELogStatus.Critical);

            // With auto-generation off, only the columns defined on the grids are shown, and bound
            // properties without a column stay hidden.
            dgvFormalDocs.AutoGenerateColumns = false;
            dgvUnFormalDocs.AutoGenerateColumns = false;
            dgvDoc.AutoGenerateColumns = false;

            // Under Mono a grid bound to an empty BindingSource shows no values, so each is bound when its list comes.
            BstpBelarusDocs.DataSourceChanged += (s, e) => dgvDoc.DataSource = BstpBelarusDocs;
            // These handlers must be attached before the loaders below assign DataSource, or the
            // grids would stay unbound.
            bsFormalDocs.DataSourceChanged += (s, e) => dgvFormalDocs.DataSource = bsFormalDocs;
            bsUnFormalDocs.DataSourceChanged += (s, e) => dgvUnFormalDocs.DataSource = bsUnFormalDocs;

            // Keeps the status labels under each grid in step with the selected row.
            bsFormalDocs.CurrentItemChanged += bsFormalDocs_CurrentItemChanged;
            bsUnFormalDocs.CurrentItemChanged += bsUnFormalDocs_CurrentItemChanged;

            // Database records for the current object, matched later by document ID to fill in
            // base number, ID and status.
            listDataBaseDocs = DBManagerEDO.GetDocsBase(CurrentSettings_v2.EDOObject.ID);

            // The out-documents tab is attached by default and removed again in the branches that
            // don't use it.
            tpOutDoc.Parent = tcMain;

            switch (CurrentSettings_v2.EDOProvider)
            {
                case (int)Providers.Platforma:
                    GetDocPlatforma();
                    tpBelarusDoc.Parent = null;
                    tpFormalDoc.Parent = tcMain;
                    tpUnFormalDoc.Parent = tcMain;

                    dgvFormalDocs.Enabled = true;
                    tcMain.ItemSize = new Size(224, 24);
                    break;

                case (int)Providers.Platus:
                case (int)Providers.СБИС:
                    tpBelarusDoc.Parent = tcMain;
                    tpFormalDoc.Parent = null;
                    tpUnFormalDoc.Parent = null;
                    tpOutDoc.Parent = null;
                    // A 0-by-1 header size collapses the tab strip, leaving the single attached
                    // tab without a visible header.
                    tcMain.ItemSize = new Size(0, 1);
                    UpdateBelarusToolbarVisibility();
                    break;

                case (int)Providers.Potok:

                    GetDocPotok();
                    tpBelarusDoc.Parent = null;
                    tpFormalDoc.Parent = tcMain;
                    tpUnFormalDoc.Parent = tcMain;
                    dgvFormalDocs.Enabled = true;
                    tcMain.ItemSize = new Size(224, 24);
                    break;
                case (int)Providers.EdoLite:
                    GetDocEdoLite();
                    tpBelarusDoc.Parent = null;
                    tpFormalDoc.Parent = tcMain;
                    tpUnFormalDoc.Parent = null;
                    tpOutDoc.Parent = null;
                    dgvFormalDocs.Enabled = true;
                    tcMain.ItemSize = new Size(224, 24);
                    break;
                // Unknown providers keep the formal tab visible but with its grid disabled, and
                // load no documents.
                default:
                    tpBelarusDoc.Parent = null;
                    tpFormalDoc.Parent = tcMain;
                    dgvFormalDocs.Enabled = false;
                    tpUnFormalDoc.Parent = null;
                    tcMain.ItemSize = new Size(224, 24);
                    break;
            }
        }

        /// <summary>
        /// Loads EdoLite documents, copies matching database fields onto them, binds them to the
        /// formal grid and applies the formal filter; a failed load returns before binding.
        /// </summary>
        private void GetDocEdoLite()
        {
            try
            {

                if (!methods.LoadEdoLite())
                    return;

                // A null document list becomes an empty one, so the grid is still bound and
                // filtered.
                var listFormalDocumentsEdoLiteResult = methods.EdoLiteDocuments ?? new List<Models.ModelsEdoLite.ItemDocumentsEdoLite>();

                listFormalDocumentsEdoLite = new TeltaRexBindingList<Models.ModelsEdoLite.ItemDocumentsEdoLite>(listFormalDocumentsEdoLiteResult);

                foreach (var row in listFormalDocumentsEdoLite)
                {


                    // Matches on the operator's document ID; the first database record with that
                    // DocID wins, and documents without one keep their own fields.
                    var DataBaseDocsReult = listDataBaseDocs?.FirstOrDefault(x => x.DocID == row.OperatorId);

                    if (DataBaseDocsReult is not null)
                    {
                        row.BaseDocNumer = DataBaseDocsReult.OperNumber;
                        row.IdBase = DataBaseDocsReult.ID;
                        row.StatusBaseInt = DataBaseDocsReult.StatusInt;
                    }
                }
                bsFormalDocs.DataSource = listFormalDocumentsEdoLite;
                FilterDocFormal();

            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭДО Лайт: загрузка входящих документов.", ELogStatus.Critical);
            }
        }

        /// <summary>
        /// Loads documents, splits them into formal and unformal lists by the formalized flag of
        /// their type, and binds each list to its grid.
        /// </summary>
        private void GetDocPotok()
        {
            // Collects the completed-status IDs as integers; they arrive as strings or other
            // values inside each idList and are converted one by one.
            listStatusApproved = new List<int>();

            foreach (var item in methods.DocStatus.completed)
            {
                foreach (var temp in item.idList)
                {
                    listStatusApproved.Add(Convert.ToInt32(temp));
                }
            }
            methods.GetDocuments("");

            // A reply shorter than 5 characters, such as "[]" of length 2, is treated as no
            // documents; "Error" has exactly 5 characters, so it passes this check and is caught
            // by the next one.
            if (methods.documentsJson.Length < 5)
            {
                AppLogs.MessageLog("Нет документов для отображения", ELogStatus.Warning);
                return;
            }
            else if (methods.documentsJson == "Error")
            {
                AppLogs.MessageLog("Во время запроса Документов произошла ошибка.", ELogStatus.Warning);
                return;
            }

            var itemDocument = JsonConvert.DeserializeObject<ItemDocumentsPotok>(methods.documentsJson);

            // The result property arrives untyped, so it is converted to ResultDoc through a
            // dynamic call to ToObject.
            ResultDoc documentsList = (ResultDoc)((dynamic)itemDocument.result).ToObject(typeof(ResultDoc));
            listAllDocumentsPotok = new TeltaRexBindingList<Datum>(documentsList.data);
            // Documents whose docTypeId is missing from listDocType fall into neither the formal
            // nor the unformal list.
            listFormalDocumentsPotok = new TeltaRexBindingList<Datum>(listAllDocumentsPotok
                .Where(x => methods.listDocType.Where(y => y.formalized == true).Select(a => a.id).Contains(x.docTypeId)).ToList());

            // GroupJoin keeps every document, even one without a match; the numeric id is compared
            // as a string against DocID, and the first matching record's fields are written onto
            // the same Datum object.
            var editableListFormalPotok = listFormalDocumentsPotok.GroupJoin(listDataBaseDocs, d => d.id.ToString(), s => s.DocID, (d, s) =>
            {
                var dataBaseDoc = s.FirstOrDefault();
                if (dataBaseDoc is not null)
                {
                    d.BaseDocNumer = dataBaseDoc.OperNumber;
                    d.IdBase = dataBaseDoc.ID;
                    d.StatusBaseInt = dataBaseDoc.StatusInt;
                }
                return d;
            });
            listFormalDocumentsPotok = new TeltaRexBindingList<Datum>(editableListFormalPotok.ToList());

            bsFormalDocs.DataSource = listFormalDocumentsPotok;
            FilterDocFormal();

            // Unformal documents are bound without database enrichment.
            listUnFormalDocumentsPotok = new TeltaRexBindingList<Datum>(listAllDocumentsPotok.Where(x => methods.listDocType
                .Where(y => y.formalized == false).Select(a => a.id).Contains(x.docTypeId)).ToList());
            bsUnFormalDocs.DataSource = listUnFormalDocumentsPotok;
            FilterDocUnFormal();
        }

        /// <summary>
        /// Runs two registration steps: user first, then organization, each behind a confirmation
        /// dialog. It returns true only when both succeed; a cancelled dialog, a failure reply or
        /// an exception returns false.
        /// </summary>
        private bool UserRegistrationEdoPlatforma()
        {
            try
            {
                methods.GetJSONRegUser(out dynamic jsonUser);
                using (fRegUser fr = new fRegUser((Models.UserRegistration.UserCert)jsonUser))
                {
                    if (fr.ShowDialog() != DialogResult.OK)
                        return false;
                    methods.UserRegistration((Models.UserRegistration.UserCert)jsonUser, fr.tockenTeltaRex, out string regUserResult);
                    // The reply text doubles as the result: a known failure message stops the
                    // flow, and the already-registered message is replaced by "me", which is
                    // passed on as the user reference for organization registration.
                    if (regUserResult == ("Проблемы с регистрацией. Обратитесь к специалисту"))
                        return false;
                    else if (regUserResult == "Пользователь уже был ранее зарегистрирован.")
                        regUserResult = "me";

                    if (string.IsNullOrWhiteSpace(regUserResult))
                        return false;

                    methods.GetJSONRegOrg(out dynamic jsonOrg);
                    using (fRegOrganization fro = new fRegOrganization((Models.OrgRegistration.OrgCert)jsonOrg))
                    {
                        if (fro.ShowDialog() != DialogResult.OK)
                            return false;
                        methods.OrgRegistration((Models.OrgRegistration.OrgCert)jsonOrg, regUserResult, out string regOrgResult);
                        // An "Error" reply or a blank one counts as failure.
                        if (regOrgResult == "Error" || string.IsNullOrWhiteSpace(regOrgResult))
                            return false;
                        else
                            return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the selected formal document's status into lblDocType; rows of any other type
        /// leave the label unchanged.
        /// </summary>
        private void bsFormalDocs_CurrentItemChanged(object sender, EventArgs e)
        {
            if (bsFormalDocs.Current == null)
                return;

            if(bsFormalDocs.Current is ItemDocumentsPlatforma)
            {
                var elementFormal = (ItemDocumentsPlatforma)bsFormalDocs.Current;
                // Only the text before the first ';' is shown, so a status of "A;B" shows as "A",
                // followed by a yes or no for marked goods.
                lblDocType.Text = $"Статус в ЭДО: "
                    + elementFormal.Status.Split(';')[0]
                    + ". Наличие маркированных товаров в документе: " 
                    + (elementFormal.labeledGoods ? "Да" : "Нет");
            }
            else if (bsFormalDocs.Current is Datum)
            {
                var elementFormal = (Datum)bsFormalDocs.Current;
                // Datum statuses are shown whole, without splitting on ';'.
                lblDocType.Text = $"Статус в ЭДО: "
                                    + elementFormal.Status
                                    + ". ";
            }
        }

        /// <summary>
        /// Same as the formal handler, but both document types have their status cut at the first
        /// ';' and no marked-goods note is added.
        /// </summary>
        private void bsUnFormalDocs_CurrentItemChanged(object sender, EventArgs e)
        {
            if (bsUnFormalDocs.Current == null)
                return;

            if (bsUnFormalDocs.Current is ItemDocumentsPlatforma)
            {
                var elementUnFormal = (ItemDocumentsPlatforma)bsUnFormalDocs.Current;
                lblStatusUnformal.Text = $"Статус в ЭДО: " + elementUnFormal.Status.Split(';')[0] + ".";
            }
            else if (bsUnFormalDocs.Current is Datum)
            {
                var elementUnFormal = (Datum)bsUnFormalDocs.Current;
                lblStatusUnformal.Text = $"Статус в ЭДО: " + elementUnFormal.Status.Split(';')[0] + ".";
            }
        }

        /// <summary>
        /// Lets the user pick a personal certificate that is valid now and saves its thumbprint;
        /// returns false when there is none, when the picker is cancelled or when an exception is
        /// logged.
        /// </summary>
        private bool TrySelectEdoCertificate()
        {
            try
            {
                using (var store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser))
                {
                    store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
                    // Keeps only certificates whose validity period covers the current local time.
                    var certs = store.Certificates.Cast<System.Security.Cryptography.X509Certificates.X509Certificate2>()
                        .Where(cert => cert.NotBefore <= DateTime.Now && cert.NotAfter >= DateTime.Now)
                        .ToArray();

                    if (certs.Length == 0)
                    {
                        AppLogs.MessageLog("Нет действующих личных сертификатов.", ELogStatus.Warning, true);
                        return false;
                    }

                    var selected = ZalleDor.UI.EpdCertificatePicker.SelectFromCollection(
                        new System.Security.Cryptography.X509Certificates.X509Certificate2Collection(certs),
                        "Сертификаты",
                        "Выберите сертификат пользователя для продолжения",
                        this);

                    // An empty selection or a null first entry means the user made no choice.
                    if (selected.Count == 0 || selected[0] == null)
                        return false;

                    string thumbprint = selected[0].Thumbprint;
                    // The thumbprint is stored encrypted in the persistent setting, and kept
                    // unencrypted in CurrentSettings_v2.EDOCertificate for the running session.
                    CurrentSettings_v2.SetSetting("EDOCertificate", Crypto.Encrypt(thumbprint, "PASSWORD_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 2, "IV_PLACEHOLDER16", 256), true);
                    CurrentSettings_v2.EDOCertificate = thumbprint;
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Выбор сертификата ЭДО.", ELogStatus.Warning);
                return false;
            }
        }

        /// <summary>
        /// Re-applies the formal filter whenever the accepted-documents checkbox changes, including
        /// when Deserializing sets it.
        /// </summary>
        private void chbViewAcceptedDocs_CheckedChanged(object sender, EventArgs e)
        {
            FilterDocFormal();
        }
    }
}
