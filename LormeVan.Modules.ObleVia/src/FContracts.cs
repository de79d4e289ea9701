/*
 * Shows the stored documents of one partner and lets the user create, edit, save, delete and
 * preview them, or turn one into a sale operation. Picking a partner loads its documents into
 * docList, which bsDoc binds to dgvDocs; each change of bsDoc position sets currentDoc and
 * curOrganization, fills the goods grid and rebuilds the FastReport preview in pnlPrint. Creating
 * (Tsmi_Click) or editing (tsmiEditDoc_Click) enters edit mode: the header row of tlpMain opens,
 * the document list and partner box are locked and the goods buttons are enabled. Save and Cancel
 * both leave edit mode through ExitEditMode, which re-reads currentDoc from bsDoc. While editing,
 * rowForDelete collects the IDs of stored detail lines that the user removed, so that UpdateDoc
 * can delete them too.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.Modules.ObleVia
{
    public partial class FContracts : ThemeForm
    {
        // Тип печатного документа
        private const int PrintOperTypeDocuments = 0;
        /// <summary>
        /// Replaced by a new instance in SelectPartner, so bsDoc.DataSource must be reassigned each
        /// time or the grid keeps showing the old list.
        /// </summary>
        private TeltaRexBindingList<Documents> docList = new TeltaRexBindingList<Documents>();
        /// <summary>
        /// Reloaded from MethodsContracts before each save and print, so a type removed in the
        /// types editor is caught at that point.
        /// </summary>
        private TeltaRexBindingList<DocumentsTypes> docTypeList = new TeltaRexBindingList<DocumentsTypes>();
        /// <summary>
        /// Sits between docList and dgvDocs; its Current item is the document that the position
        /// handler, delete, edit and invoice actions work on.
        /// </summary>
        private readonly BindingSource bsDoc = new BindingSource();
        /// <summary>
        /// Used only by tsmiCreateOffer_Click, which embeds the operation form only when this is
        /// not null.
        /// </summary>
        private readonly System.Windows.Forms.Form mainForm;
        /// <summary>
        /// Null until a partner is chosen; save, print and goods search stop with a warning while
        /// it is null.
        /// </summary>
        private Partner_v3 curPartner;
        /// <summary>
        /// Set from the organization cache on position change or edit, or from the organization
        /// dictionary; save and the unsaved preview open the dictionary when it is null.
        /// </summary>
        private Organization_v3 curOrganization;
        /// <summary>
        /// Set by text and date changes; btnCreatePrint_Click builds a preview only while it is
        /// true and resets it first.
        /// </summary>
        private bool isChangedData = false;
        /// <summary>
        /// Either the document selected in the list or a new unsaved one whose ID is 0; ID 0 makes
        /// save insert instead of update.
        /// </summary>
        private Documents currentDoc;
        private ToolStripMenuItem tsmiDeleteDoc;
        /// <summary>
        /// Only IDs of lines already stored (ID not 0) are added; lines created in this session are
        /// simply dropped from the list.
        /// </summary>
        private List<int> rowForDelete = new List<int>();

        /// <summary>
        /// The optional partner lets a caller open the form already filtered to that partner's
        /// documents.
        /// </summary>
        public FContracts(System.Windows.Forms.Form mainForm, Partner_v3 partner = null)
        {
            // Must run first, because every later line touches designer controls.
            InitializeComponent();
            InitDeleteDocMenuItem();

            // These calls load the partner, organization and goods caches that later lookups
            // through TeltaRexData read.
            Partner_v3.GetAll();
            Organization_v3.GetOrganizations();
            // Goods are needed in the cache for the barcode and code search in btnSearch_Click.
            TeltaRexData.LoadGoods(2);
            this.mainForm = mainForm;
            // Binds the empty initial list so the grid has a source before any partner is chosen.
            bsDoc.DataSource = docList;
            // Without this the grid would add a column for every public property of Documents
            // instead of only the five designer columns.
            dgvDocs.AutoGenerateColumns = false;
            dgvDocs.DataSource = bsDoc;
            dgvDocs.MultiSelect = false;
            dgvDocs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvGoods.AutoGenerateColumns = false;
            dgvGoods.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvGoods.AllowUserToResizeRows = false;
            dgvGoods.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            colNameWithNote.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            colNameWithNote.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            colTotalSpecial.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            colTotalSpecial.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            kcmiTypes.Click += tsmiDocTypes_Click;
            // Hooked after binding, so the initial empty binding does not trigger a preview.
            bsDoc.PositionChanged += BsDoc_PositionChanged;

            TranslateUI();

            // Starts in browse mode: search panel hidden and line-editing buttons disabled.
            EnabledButtons(false);
            // Collapses the edit row, which the designer sets to 113 pixels; Tsmi_Click and
            // tsmiEditDoc_Click restore that height.
            tlpMain.RowStyles[1].Height = 0;
            // With a partner given, its documents load at once and the prompt heading set by
            // TranslateUI is replaced.
            if (partner != null)
            {
                curPartner = partner;
                SelectPartner();
            }
        }

        /// <summary>
        /// Replaces the designer heading with the localized prompt to choose a partner;
        /// SelectPartner later swaps it for the plain partner caption.
        /// </summary>
        private void TranslateUI()
        {
            kgbPartner.Values.Heading = LormeVan.Resources.Lang.ВыберитеПартнёра;
        }

        /// <summary>
        /// Adds a fourth, delete item to the designer's context menu at run time and attaches the
        /// Opening handler that decides its visibility.
        /// </summary>
        private void InitDeleteDocMenuItem()
        {
            tsmiDeleteDoc = new ToolStripMenuItem()
            {
                Name = "tsmiDeleteDoc",
                Text = LormeVan.Resources.Lang.УдалитьДокумент
            };
            tsmiDeleteDoc.Click += tsmiDeleteDoc_Click;
            cmsOptDoc.Items.Add(tsmiDeleteDoc);
            cmsOptDoc.Opening += CmsOptDoc_Opening;
        }

        /// <summary>
        /// Recomputed on every opening, so only the operator and administrator roles ever see the
        /// delete item.
        /// </summary>
        private void CmsOptDoc_Opening(object sender, CancelEventArgs e)
        {
            ERoleName userRole = CurrentSettings_v2.ActiveUser.Role;
            tsmiDeleteDoc.Visible = (userRole == ERoleName.Оператор || userRole == ERoleName.Администратор);
        }

        /// <summary>
        /// Steps run in this order: role check, selection check, confirmation, log entry, store
        /// deletion, then list update; a failed store deletion returns before the list is touched.
        /// </summary>
        private void tsmiDeleteDoc_Click(object sender, EventArgs e)
        {
            ERoleName userRole = CurrentSettings_v2.ActiveUser.Role;
            if (userRole != ERoleName.Оператор && userRole != ERoleName.Администратор)
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.НетПравНаУдалениеДокумента);
                return;
            }

            if (!(bsDoc.Current is Documents doc))
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.НеВыбранДокументВСписке);
                return;
            }

            if (MessageBox.Show(LormeVan.Resources.Lang.ВыДействительноХотитеУдалитьДокумент, LormeVan.Resources.Lang.Внимание,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Логирование подтверждения удаления
           ApplicationLog.AddRecord($"Пользователь согласился на удаление документа [{doc.DocTypeName} №{doc.DocNumber}]",
                ELogStatus.Information, "TeltaRex. Договора.");

            if (!MethodsContracts.DeleteDoc(doc.ID))
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.ВозниклиПроблемыСУдалениемДокумента);
                return;
            }

            // Removing from the bound list moves bsDoc to a neighbouring item when one remains.
            docList.Remove(doc);

            // With nothing left, the position handler would return early, so the form state tied
            // to the deleted document is cleared here by hand.
            if (docList.Count == 0)
            {
                currentDoc = null;
                curOrganization = null;
                dgvGoods.DataSource = null;
                pnlPrint.Controls.Clear();
            }
            else
            {
                // Called directly so the goods grid and preview follow whichever document is now
                // current.
                BsDoc_PositionChanged(bsDoc, EventArgs.Empty);
            }
            dgvDocs.Refresh();
        }

        /// <summary>
        /// Makes the selected document current, looks up its organization in the cache and shows
        /// its goods; the preview is rebuilt without switching to the print tab.
        /// </summary>
        private void BsDoc_PositionChanged(object sender, EventArgs e)
        {
            // Mono raises PositionChanged at position -1 while a new list is bound, and Current
            // then throws instead of returning null.
            if (bsDoc.Position < 0) return;
            // Current is null when the list is empty.
            if (bsDoc.Current == null) return;

            object obj = bsDoc.Current;
            if (!(obj is Documents doc)) return;

            currentDoc = doc;
            curOrganization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == doc.OrganizationID);
            dgvGoods.DataSource = doc.DocumentsDetails;
            // Passing the document makes PrintDoc use that document's own organization and fields,
            // without copying form inputs into it.
            PrintDoc(doc, false, false);
        }

        /// <summary>
        /// A cancelled or empty choice keeps the previous partner and its documents and only
        /// returns focus to the partner box.
        /// </summary>
        private void btnSelectPartner_Click(object sender, EventArgs e)
        {
            if (!OpenDictionaryPartners())
            {
                ktbPartner.Focus();
                return;
            }
            SelectPartner();
        }

        /// <summary>
        /// Expects curPartner to be set by the caller; reloads the partner's documents, resolves
        /// their type names, warns about lines whose good no longer exists, then rebinds the grid.
        /// </summary>
        private void SelectPartner()
        {
            kgbPartner.Values.Heading = LormeVan.Resources.Lang.Partner;
            pnlPrint.Controls.Clear();
            ktbPartner.Text = curPartner.DisplayName;

            // Builds a new list object; the old one stays bound until bsDoc is reassigned below.
            docList = MethodsContracts.GetListDocs(curPartner.ID);
            docTypeList = MethodsContracts.GetDocTypesList();
            foreach (Documents d in docList)
                d.GetTypeName(docTypeList);

            // Counts across all documents, e.g. two documents with one and two lines whose Good is
            // null give a warning with 3.
            int cnt = docList.SelectMany(d => d.DocumentsDetails).Count(x => x.Good == null);
            if (cnt > 0)
            {
               AppLogs.ShowWarning(string.Format(LormeVan.Resources.Lang.ВДокументахПартнёраЕстьПозицииСУдалённымТоваром0, cnt));
            }
            bsDoc.DataSource = docList;
            // Called directly so the goods grid and preview are refreshed for the new list's
            // current document.
            BsDoc_PositionChanged(bsDoc, EventArgs.Empty);
            dgvDocs.Refresh();
        }

        /// <summary>
        /// Only the first selected item is taken; cancel or an empty selection returns false and
        /// leaves curPartner unchanged.
        /// </summary>
        private bool OpenDictionaryPartners()
        {
            var f = new UI.FDictionary("", "", false)
            {
                TypeData = (int)ECodeDataType.Partners,
                TypeChange = 5
            };

            if (f.ShowDialog(this) != DialogResult.OK) return false;
            if (f.selectedItems == null || f.selectedItems.Count == 0) return false;
            curPartner = (Partner_v3)f.selectedItems[0];
            return true;
        }

        /// <summary>
        /// Returns false on cancel or empty selection, in which case no line is added.
        /// </summary>
        private bool OpenDictionaryGoods()
        {
            var f = new UI.FDictionary("", "", false)
            {
                TypeData = (int)ECodeDataType.Goods, // Goods
                TypeChange = 5
            };
            if (f.ShowDialog(this) != DialogResult.OK)
                return false;

            if (f.selectedItems == null || f.selectedItems.Count == 0)
                return false;

            AddGood(f.selectedItems);
            return true;
        }

        /// <summary>
        /// Each selected item becomes a new line holding only the good; choosing the same good
        /// twice gives two separate lines. Needs currentDoc to be set.
        /// </summary>
        private void AddGood(List<IDictionary_v2> goods)
        {
            foreach (Good_v3 g in goods)
            {
                DocumentsDetails newDocDetail = new DocumentsDetails()
                {
                    Good = g
                };
                currentDoc.DocumentsDetails.Add(newDocDetail);
            }
            // Rebinding the goods grid makes the appended lines show.
            dgvGoods.DataSource = currentDoc.DocumentsDetails;
        }

        /// <summary>
        /// Resets the form to its state with no partner chosen; docList is emptied in place, so
        /// bsDoc is pointed at the same object again.
        /// </summary>
        private void btnClearPartner_Click(object sender, EventArgs e)
        {
            curPartner = null;
            ktbPartner.Text = string.Empty;

            curOrganization = null;
            ktbOrganization.Text = string.Empty;
            ktbDocNumber.Text = string.Empty;
            pnlPrint.Controls.Clear();

            docList.Clear();
            rowForDelete.Clear();
            currentDoc = null;
            dgvGoods.DataSource = null;
            bsDoc.DataSource = docList;
            dgvDocs.Refresh();
        }

        /// <summary>
        /// The create menu is rebuilt only when the types editor closes with OK.
        /// </summary>
        private void tsmiDocTypes_Click(object sender, EventArgs e)
        {
            using (fTypeDocs f = new fTypeDocs())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                    RebuildCreateDocTypesMenu();
            }
        }

        private void fContracts_Load(object sender, EventArgs e)
        {
            // The create menu is built on Load rather than in the constructor, and again after the
            // types editor.
            RebuildCreateDocTypesMenu();
        }

        /// <summary>
        /// One menu item per row of the document types table; the row ID goes into Tag, and
        /// Tsmi_Click unboxes it with an (int) cast, so the ID column value must be a boxed Int32.
        /// </summary>
        private void RebuildCreateDocTypesMenu()
        {
            kcmiCreateOptions.Items.Clear();
            foreach (DataRow r in MethodsContracts.GetDocTypes().Rows)
            {
                KryptonContextMenuItem tsmi = new KryptonContextMenuItem() { Text = r["Name"].ToString() };
                tsmi.Tag = r["ID"];
                tsmi.Click += Tsmi_Click;
                kcmiCreateOptions.Items.Add(tsmi);
            }
        }

        /// <summary>
        /// When no partner is chosen yet, the partner dictionary opens first; cancelling it aborts
        /// creation. The new document gets the type from the clicked item's Tag, the active user as
        /// creator and the current partner.
        /// </summary>
        private void Tsmi_Click(object sender, EventArgs e)
        {
            if (curPartner == null)
            {
                if (!OpenDictionaryPartners())
                {
                    AppLogs.ShowWarning(LormeVan.Resources.Lang.ПартнерНеВыбранСозданиеДокументаНевозможно);
                    ktbPartner.Focus();
                    return;
                }
                SelectPartner();
            }
            tlpMain.SetRow(dgvDocs, 2);
            tlpMain.SetRowSpan(dgvDocs, 1);
            ktbPartner.Enabled = false;
            tlpCreatedDoc.Visible = true;
            // Matches the designer height of the edit row that the constructor and ExitEditMode
            // set to 0.
            tlpMain.RowStyles[1].Height = 113;
            khgDocs.HeaderVisiblePrimary = true;
            // Locking the document list keeps bsDoc from moving while the new document is being
            // filled in.
            dgvDocs.Enabled = false;

            currentDoc = new Documents();
            curOrganization = null;
            currentDoc.DocType = (int)((KryptonContextMenuItem)sender).Tag;
            currentDoc.CreatedUserID = CurrentSettings_v2.ActiveUser.ID;
            currentDoc.PartnerID = curPartner.ID;
            // A fresh list, so removals from a previously edited document are not sent with this
            // one.
            rowForDelete = new List<int>();
            dgvGoods.DataSource = currentDoc.DocumentsDetails;
            EnabledButtons(true);
        }

        /// <summary>
        /// Edits change the same object that sits in docList, so for a stored document the lines
        /// and header fields are read back from the store to undo them; a new document (ID 0) is
        /// simply dropped by ExitEditMode.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (currentDoc != null && currentDoc.ID != 0)
            {
                currentDoc.DocumentsDetails = MethodsContracts.GetListDocsDetails(currentDoc.ID);
                // If the document is no longer found among the partner's stored documents, the
                // header keeps the edited values while the lines are reloaded.
                Documents stored = MethodsContracts.GetListDocs(currentDoc.PartnerID).FirstOrDefault(d => d.ID == currentDoc.ID);
                if (stored != null)
                {
                    currentDoc.OrganizationID = stored.OrganizationID;
                    currentDoc.DocNumber = stored.DocNumber;
                    currentDoc.DocStartDate = stored.DocStartDate;
                    currentDoc.DocEndDate = stored.DocEndDate;
                    currentDoc.DocCreatedDate = stored.DocCreatedDate;
                }
            }
            ExitEditMode();
        }

        /// <summary>
        /// Leaves edit mode and makes currentDoc the list's current item again, or clears it when
        /// the list is empty.
        /// </summary>
        private void ExitEditMode()
        {
            tlpCreatedDoc.Visible = false;
            tlpMain.RowStyles[1].Height = 0;
            khgDocs.HeaderVisiblePrimary = false;
            ktbPartner.Enabled = true;
            // Clearing these boxes raises TextChanged, which sets isChangedData.
            ktbOrganization.Text = string.Empty;
            ktbDocNumber.Text = string.Empty;
            rowForDelete.Clear();
            dgvDocs.Enabled = true;
            tlpMain.SetRow(dgvDocs, 1);
            tlpMain.SetRowSpan(dgvDocs, 2);
            EnabledButtons(false);

            object obj = bsDoc.Current;
            if (obj is Documents doc)
            {
                currentDoc = doc;
                curOrganization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == doc.OrganizationID);
                dgvGoods.DataSource = doc.DocumentsDetails;
                // Repeats the assignments above and also rebuilds the preview for that document.
                BsDoc_PositionChanged(bsDoc, EventArgs.Empty);
            }
            else
            {
                currentDoc = null;
                curOrganization = null;
                dgvGoods.DataSource = null;
                pnlPrint.Controls.Clear();
            }
        }

        /// <summary>
        /// Needs a partner and an organization (asking for one when missing), copies the form
        /// inputs into currentDoc, checks that its type still exists, then inserts or updates and
        /// leaves edit mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (curPartner == null)
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.ПартнерНеВыбранСозданиеДокументаНевозможно);
                return;
            }

            if (curOrganization == null && !OpenDictionaryOrganizations())
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.ОрганизацияНеВыбранаСозданиеДокументаНевозможно);
                return;
            }

            // Overwrites the fields of currentDoc before the store call, so on failure the object
            // still holds the form values.
            currentDoc.OrganizationID = curOrganization.ID;
            currentDoc.DocNumber = ktbDocNumber.Text;
            currentDoc.DocStartDate = dtpStart.Value;
            currentDoc.DocEndDate = dtpEnd.Value;
            currentDoc.DocCreatedDate = DateTime.Now;

            // Reloaded so that a type deleted meanwhile cancels the save instead of being stored.
            docTypeList = MethodsContracts.GetDocTypesList();
            DocumentsTypes dt = docTypeList.FirstOrDefault(x => x.ID == currentDoc.DocType);
            if (dt == null)
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.ТипДокументаНеНайденВСправочникеСохранениеОтменено);
                return;
            }
            currentDoc.DocTypeName = dt.Name;

            if (currentDoc.ID == 0)
            {
                // Insert branch for a document not yet stored.
                if (!MethodsContracts.AddDoc(currentDoc))
                {
                    AppLogs.ShowWarning(LormeVan.Resources.Lang.ВозниклиПроблемыССохранениемДокумента);
                    return;
                }
                docList.Add(currentDoc);
                // Selecting the saved document raises PositionChanged, which rebuilds its preview.
                bsDoc.Position = bsDoc.IndexOf(currentDoc);
            }
            else
            {
                // The collected line IDs go to the update so that the store can drop the removed
                // lines.
                if (!MethodsContracts.UpdateDoc(currentDoc, rowForDelete))
                {
                    AppLogs.ShowWarning(LormeVan.Resources.Lang.ВозниклиПроблемыСОбновлениемДокумента);
                    return;
                }
            }

            ApplicationLog.AddRecord(
                $"Сохранен документ [{currentDoc.DocTypeName} №{currentDoc.DocNumber}]  для партнера [{curPartner.DisplayName}], организации [{curOrganization.DisplayName}], период действия [{currentDoc.DocStartDate} - {currentDoc.DocEndDate}]"
                , ELogStatus.Information, "TeltaRex. Договора.");
            ExitEditMode();
        }

        private void btnSelectOrganization_Click(object sender, EventArgs e)
        {
            // The result is not needed here; on success the dictionary method already fills the
            // text box.
            OpenDictionaryOrganizations();
        }

        /// <summary>
        /// Although the dictionary allows several choices, only the first selected organization is
        /// kept; setting the text box raises TextChanged and marks data as changed.
        /// </summary>
        private bool OpenDictionaryOrganizations()
        {
            using (var f = new UI.FDictionary("", "", false))
            {
                f.TypeData = (int)ECodeDataType.Organizations;
                f.TypeChange = (int)TypesChanges.multiply;

                if (f.ShowDialog(this) != DialogResult.OK) return false;
                if (f.selectedItems == null || f.selectedItems.Count == 0) return false;
                curOrganization = (Organization_v3)f.selectedItems[0];
                ktbOrganization.Text = curOrganization.DisplayName;
                return true;
            }
        }

        /// <summary>
        /// After clearing, the next save or unsaved preview asks for an organization again.
        /// </summary>
        private void btnClearOrganization_Click(object sender, EventArgs e)
        {
            curOrganization = null;
            ktbOrganization.Text = string.Empty;
        }

        /// <summary>
        /// Builds a preview from the unsaved inputs only after a change since the last preview.
        /// </summary>
        private void btnCreatePrint_Click(object sender, EventArgs e)
        {
            if (!isChangedData) return;
            // Reset before the organization check, so after cancelling the organization dialog
            // another click does nothing until a value changes again.
            isChangedData = false;

            if (curOrganization == null && !OpenDictionaryOrganizations())
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.ОрганизацияНеВыбранаСозданиеДокументаНевозможно);
                return;
            }
            PrintDoc();
        }

        /// <summary>
        /// With doc null it previews currentDoc built from the form inputs; with doc given it
        /// previews that stored document as is. The template is the first print setting of document
        /// operation type 0 whose DocType matches. isDesigne opens the report designer instead of
        /// the preview, and isShowPrint switches to the print tab.
        /// </summary>
        private void PrintDoc(Documents doc = null, bool isDesigne = false, bool isShowPrint = true)
        {
            // Both modes need the partner, which is the report's Partner data source.
            if (curPartner == null)
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.ПартнерНеВыбранПечатьНевозможна);
                return;
            }

            Organization_v3 printOrganization;
            string templateFileName;
            var printList = PrintManager.GetListPrintDocuments;
            FastReport.Report report = new FastReport.Report();
            List<Partner_v3> lPartners = new List<Partner_v3> { curPartner };
            List<Documents> lDocuments = new List<Documents>();
            docTypeList = MethodsContracts.GetDocTypesList();

            if (doc == null)
            {
                // Only the unsaved mode may ask for an organization; the stored mode takes the one
                // recorded in the document.
                if (curOrganization == null && !OpenDictionaryOrganizations())
                {
                    AppLogs.ShowWarning(LormeVan.Resources.Lang.ОрганизацияНеВыбранаПечатьНевозможна);
                    return;
                }
                printOrganization = curOrganization;

                // This mode works on currentDoc, so it must already be set.
                DocumentsTypes dt = docTypeList.FirstOrDefault(x => x.ID == currentDoc.DocType);
                if (dt == null)
                {
                    AppLogs.ShowWarning(LormeVan.Resources.Lang.ТипДокументаНеНайденВСправочникеПечатьНевозможна);
                    return;
                }
                currentDoc.DocTypeName = dt.Name;
                // Like save, this writes the form inputs into currentDoc, except that the document
                // is not stored.
                currentDoc.OrganizationID = printOrganization.ID;
                currentDoc.DocNumber = ktbDocNumber.Text;
                currentDoc.DocStartDate = dtpStart.Value;
                currentDoc.DocEndDate = dtpEnd.Value;
                currentDoc.DocCreatedDate = DateTime.Now;

                PrintManager_v2 p = printList.ListDocuments.FirstOrDefault(x => x.OperType == PrintOperTypeDocuments && x.DocType == currentDoc.DocType);
                if (p == null)
                {
                    AppLogs.ShowInfo(LormeVan.Resources.Lang.ДокументПоУмолчаниюНеУстановленПроверьтеНастройкиПечати);
                    return;
                }
                templateFileName = p.DocFilePath;
                lDocuments.Add(currentDoc);

                ApplicationLog.AddRecord(
                    $"Сформирован печатный документ [{currentDoc.DocTypeName} №{currentDoc.DocNumber}]  для партнера [{curPartner.DisplayName}], организации [{printOrganization.DisplayName}], период действия [{currentDoc.DocStartDate} - {currentDoc.DocEndDate}]"
                    , ELogStatus.Information, "TeltaRex. Договора.");
            }
            else
            {
                // Looks the organization up in the cache without changing curOrganization.
                printOrganization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == doc.OrganizationID);
                if (printOrganization == null)
                {
                    AppLogs.ShowWarning(LormeVan.Resources.Lang.ОрганизацияДляПечатиНеНайдена);
                    return;
                }

                PrintManager_v2 p = printList.ListDocuments.FirstOrDefault(x => x.OperType == PrintOperTypeDocuments && x.DocType == doc.DocType);
                if (p == null)
                {
                    AppLogs.ShowWarning(LormeVan.Resources.Lang.ДокументПоУмолчаниюНеУстановленПроверьтеНастройкиПечати);
                    return;
                }
                templateFileName = p.DocFilePath;
                lDocuments.Add(doc);

                ApplicationLog.AddRecord(
                    $"Сформирован ранее сохраненный печатный документ  [{doc.DocTypeName} №{doc.DocNumber}]  для партнера [{curPartner.DisplayName}], организации [{printOrganization.DisplayName}], период действия [{doc.DocStartDate} - {doc.DocEndDate}]"
                    , ELogStatus.Information, "TeltaRex. Договора.");
            }
            List<Organization_v3> lOrga = new List<Organization_v3> { printOrganization };

            // The path comes from the print settings entry chosen above.
            report.Load(templateFileName);

            // Директор и бухгалтер
            List<User_v3> lDir = new List<User_v3>();
            // FirstOrDefault may return null, and it is still added, so each of these lists holds
            // exactly one element.
            User_v3 u = TeltaRexData.Users.FirstOrDefault(o => o.ID == printOrganization.DirectorID);
            lDir.Add(u);
            List<User_v3> lBuh = new List<User_v3>();
            u = TeltaRexData.Users.FirstOrDefault(o => o.ID == printOrganization.AccountantID);
            lBuh.Add(u);

            // The template must use these registered names: Partner, Organization, Document,
            // Director, Buhgalter and DocDetails.
            report.RegisterData(lPartners, "Partner");
            report.RegisterData(lOrga, "Organization");
            report.RegisterData(lDocuments, "Document");
            report.RegisterData(lDir, "Director");
            report.RegisterData(lBuh, "Buhgalter");
            // Разделы документов
            report.RegisterData(lDocuments[0].DocumentsDetails, "DocDetails");

            // Создание PreviewControl
            FastReport.Preview.PreviewControl previewControl = new FastReport.Preview.PreviewControl();
            previewControl.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Email
                | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            previewControl.Dock = DockStyle.Fill;
            previewControl.AutoScroll = false;
            previewControl.FastScrolling = true;

            report.Preview = previewControl;
            // The report is kept in the control's Tag so that the next call can dispose it
            // together with the control it replaces.
            previewControl.Tag = report;

            // The designer path leaves the existing preview in the panel untouched.
            if (isDesigne)
            {
                report.Design();
            }
            else
            {
                // Renders into previewControl, because it was assigned as the report's preview
                // above.
                report.Show();
                tlpMain.SetColumn(pnlPrint, 1);
                // Iterates over a copy, because disposing a child control removes it from the
                // collection being enumerated.
                foreach (Control old in pnlPrint.Controls.Cast<Control>().ToList())
                {
                    // The Tag is read before the control is disposed.
                    IDisposable oldReport = old.Tag as IDisposable;
                    old.Dispose();
                    oldReport?.Dispose();
                }
                pnlPrint.Controls.Clear();
                pnlPrint.Controls.Add(previewControl);
                // Position changes pass false, so browsing the list refreshes the preview without
                // leaving the goods tab.
                if (isShowPrint) tcMain.SelectedTab = tpPrint;
            }
        }

        /// <summary>
        /// Shared by the document number and organization text boxes.
        /// </summary>
        private void ControlValueChanged(object sender, EventArgs e)
        {
            isChangedData = true;
        }

        // Открытие документа для открытия в дизайнере
        private void tsmiPrintCurDoc_MouseDown(object sender, MouseEventArgs e)
        {
            if (bsDoc.Current == null)
                return;

            bool willDesigne = false;
            if (e.Button == MouseButtons.Right
                && CurrentSettings_v2.ActiveUser.Role == ERoleName.Администратор
                && MessageBox.Show(LormeVan.Resources.Lang.ДокументБудетОткрытВДизайнереЖелаетеПродолжить, LormeVan.Resources.Lang.Печать,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                willDesigne = true;

            Documents doc = (Documents)bsDoc.Current;
            // Also sets the form's current organization to that of the clicked document.
            curOrganization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == doc.OrganizationID);
            PrintDoc(doc, willDesigne, false);
        }

        /// <summary>
        /// An exact match of the text against a good's code or barcode adds that good directly;
        /// empty text or no match opens the goods dictionary. The search box is visible only in
        /// edit mode, where currentDoc is set.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (curPartner == null)
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.ПартнерНеВыбранСозданиеДокументаНевозможно);
                return;
            }
            string txtSearch = ktbSearch.Text;
            bool isFind = false;
            // This placeholder is replaced whenever the text is not blank, and otherwise unused.
            Good_v3 g = new Good_v3();

            if (!string.IsNullOrWhiteSpace(txtSearch))
            {
                g = TeltaRexData.Goods.FirstOrDefault(x => x.Code == txtSearch || x.Barcode == txtSearch);
                isFind = (g != null);
            }

            if (isFind)
            {
                var goods = new List<IDictionary_v2> { g };
                AddGood(goods);
                // The search text is cleared only after a direct hit, so a failed search keeps it.
                ktbSearch.Text = string.Empty;
            }
            else
            {
                if (!OpenDictionaryGoods())
                    return;
            }
            // Skipped when the goods dictionary is cancelled, since nothing was added.
            lblTotalText();
        }

        /// <summary>
        /// Writes three figures into the goods header: total amount, line count and quantity sum.
        /// For example, lines with Total 100 and 50.5 and quantities 2 and 3 give 150.5, 2 and 5,
        /// formatted with the current culture.
        /// </summary>
        private void lblTotalText()
        {
            decimal iekTotal = currentDoc.DocumentsDetails.Sum(x => x.Total);
            int iCntAll = currentDoc.DocumentsDetails.Count;
            decimal iCntGood = currentDoc.DocumentsDetails.Sum(x => x.Quantity);
            khgGoods.ValuesSecondary.Heading = "Итого: " + string.Format("Сумма документа: {0} ", iekTotal) +
                                               string.Format("Количество позиций: {0} ", iCntAll) +
                                               string.Format("Количество товаров: {0} ", iCntGood);
        }

        /// <summary>
        /// Works on the selected line only; the new quantity is written straight into that line,
        /// then the totals are refreshed.
        /// </summary>
        private void btnQuantity_Click(object sender, EventArgs e)
        {
            if (!CheckRowDetails(out DocumentsDetails row))
                return;

            using (var f = new UI.FCheckPrice(ETypeEnterValue.Quantity, true, "", row.Good, 0, 0))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                row.Quantity = f.NewValue;
                lblTotalText();
            }
        }

        /// <summary>
        /// The new price is written straight into the selected line.
        /// </summary>
        private void btnPrice_Click(object sender, EventArgs e)
        {
            if (!CheckRowDetails(out DocumentsDetails row))
                return;

            using (var f = new UI.FCheckPrice(ETypeEnterValue.Цена, true, string.Empty, row.Good, 0, 0))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                row.PriceOut = f.NewValue;
                lblTotalText();
            }
        }

        /// <summary>
        /// The percentage entered is stored as the discount of the selected line.
        /// </summary>
        private void btnDiscount_Click(object sender, EventArgs e)
        {
            if (!CheckRowDetails(out DocumentsDetails row))
                return;

            using (var f = new UI.FCheckPrice(ETypeEnterValue.Percentage, true, string.Empty, row.Good, 0, 0))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                row.Discount = f.NewValue;
                lblTotalText();
            }
        }

        /// <summary>
        /// The log entry is written before removal, while the line's name is still at hand.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!CheckRowDetails(out DocumentsDetails row))
                return;

            if (MessageBox.Show(LormeVan.Resources.Lang.ВыДействительноХотитеУдалитьСтроку, LormeVan.Resources.Lang.Внимание,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Логирование удаления строки
            ApplicationLog.AddRecord(
                $"Пользователь согласился на удаление строки с товаром [{row.NameWithNote}] из договора №[{currentDoc.DocNumber}]",
                ELogStatus.Information, "TeltaRex. Договора.");

            // Stored lines are remembered so the next UpdateDoc deletes them; lines created in
            // this session only leave the list.
            if (row.ID != 0)
                rowForDelete.Add(row.ID);
            currentDoc.DocumentsDetails.Remove(row);
            lblTotalText();
        }

        /// <summary>
        /// Returns quietly when there is no document or no line; otherwise records every stored
        /// line ID and empties the list.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (currentDoc == null || currentDoc.DocumentsDetails == null || currentDoc.DocumentsDetails.Count == 0)
                return;

            if (MessageBox.Show(LormeVan.Resources.Lang.ВыДействительноХотитеОчиститьСписокТоваров, LormeVan.Resources.Lang.Внимание,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Логирование очистки списка товаров (общая запись)
            ApplicationLog.Add("Пользователь согласился на очистку списка товаров из договора №[{0}]", currentDoc.DocNumber);

            // Сохраняем ID всех строк для удаления, если они не новые
            foreach (DocumentsDetails d in currentDoc.DocumentsDetails)
            {
                if (d.ID != 0)
                    rowForDelete.Add(d.ID);
            }

            currentDoc.DocumentsDetails.Clear();
            lblTotalText();
        }

        /// <summary>
        /// The out value starts as a fresh, unattached line, so callers never receive null even
        /// when false is returned. It maps the first selected grid row to the bound list by index,
        /// and fails on an unbound grid, no selection, an index out of range or a wrong item type.
        /// </summary>
        private bool CheckRowDetails(out DocumentsDetails row)
        {
            row = new DocumentsDetails();
            if (!(dgvGoods.DataSource is IBindingList list))
                return false;

            if (dgvGoods.SelectedRows.Count == 0)
                return false;
            DataGridViewRow r = dgvGoods.SelectedRows[0];
            if (r == null)
                return false;

            int index = r.Index;
            if (index < 0 || index >= list.Count)
                return false;

            if (!(list[index] is DocumentsDetails))
                return false;

            row = (DocumentsDetails)list[index];
            return true;
        }

        /// <summary>
        /// Switches between browse mode (false) and edit mode (true): the search panel and
        /// line-editing buttons follow the flag together.
        /// </summary>
        private void EnabledButtons(bool isEnabled)
        {
            if (isEnabled)
            {
                pSearch.Visible = true;
                // 240 matches the designer width of the search column; 0 collapses it.
                tlpTop.ColumnStyles[2].Width = 240;
            }
            else
            {
                pSearch.Visible = false;
                tlpTop.ColumnStyles[2].Width = 0;
            }

            btnQuantity.Enabled = isEnabled;
            btnPrice.Enabled = isEnabled;
            btnDiscount.Enabled = isEnabled;
            bshgDiscountDoc.Enabled = isEnabled ? ButtonEnabled.True : ButtonEnabled.False;
            btnDelete.Enabled = isEnabled;
            bshgClear.Enabled = isEnabled ? ButtonEnabled.True : ButtonEnabled.False;
        }

        /// <summary>
        /// dgvDocs is bound to bsDoc, so the selected row index maps to the same position in bsDoc.
        /// The chosen document is edited in place, which is why Cancel reloads it from the store.
        /// </summary>
        private void tsmiEditDoc_Click(object sender, EventArgs e)
        {
            if (!(dgvDocs.DataSource is IBindingList list))
                return;

            if (dgvDocs.SelectedRows.Count == 0)
                return;
            DataGridViewRow r = dgvDocs.SelectedRows[0];
            if (r == null)
                return;

            int index = r.Index;
            if (index < 0 || index >= list.Count)
                return;

            Documents doc = list[index] as Documents;
            if (doc == null)
                return;

            if (MessageBox.Show(LormeVan.Resources.Lang.ВыДействительноХотитеОткрытьДокументДляРедактирования, LormeVan.Resources.Lang.Внимание,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Логирование подтверждения редактирования
            ApplicationLog.Add("Пользователь согласился на редактирование документа №[{0}]", doc.DocNumber);

            rowForDelete = new List<int>();
            tlpMain.SetRow(dgvDocs, 2);
            tlpMain.SetRowSpan(dgvDocs, 1);
            ktbPartner.Enabled = false;
            tlpCreatedDoc.Visible = true;
            tlpMain.RowStyles[1].Height = 113;
            khgDocs.HeaderVisiblePrimary = true;
            dgvDocs.Enabled = false;

            currentDoc = doc;
            curOrganization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == currentDoc.OrganizationID);
            if (curOrganization == null)
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.ОрганизацияДокументаНеНайденаВСправочнике);
                ktbOrganization.Text = string.Empty;
            }
            else
            {
                ktbOrganization.Text = curOrganization.DisplayName;
            }

            ktbDocNumber.Text = currentDoc.DocNumber;
            // Setting the start first can push dtpEnd forward through dtpStart_ValueChanged when
            // the stored start is later than the picker's current end; the next line then sets the
            // stored end.
            dtpStart.Value = currentDoc.DocStartDate;
            dtpEnd.Value = currentDoc.DocEndDate;
            dgvGoods.DataSource = currentDoc.DocumentsDetails;
            EnabledButtons(true);
        }

        /// <summary>
        /// Copies the selected document's lines into receipt lines and opens a new sale operation
        /// for the same partner and organization. A document without lines is refused.
        /// </summary>
        private void tsmiCreateOffer_Click(object sender, EventArgs e)
        {
            object obj = bsDoc.Current;
            if (!(obj is Documents docToInvoice))
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.НеВыбранДокументВСписке);
                return;
            }
            // currentDoc is switched to this document even when the check below stops the action.
            currentDoc = docToInvoice;

            if (!docToInvoice.DocumentsDetails.Any())
            {
                AppLogs.ShowWarning(LormeVan.Resources.Lang.ВДокументНеБылиДобавленыТоварыПродолжениеНевозможно);
                return;
            }

            List<ReceiptDetail> l = new List<ReceiptDetail>();
            foreach (DocumentsDetails d in docToInvoice.DocumentsDetails)
            {
                ReceiptDetail detail = new ReceiptDetail()
                {
                    GoodID = d.GoodID,
                    AttributeID = d.AttributeID,
                    Quantity = d.Quantity,
                    PriceOut = d.PriceOut,
                    Discount = d.Discount
                };
                l.Add(detail);
            }

            int codeOperType = (int)ECodeOperationType.Sale;
            UI.FOperations f = new UI.FOperations(codeOperType, l, mainForm)
            {
                DocStatus = (int)EDocStatusType.New,
                Text = Resources.Translate_v2.Get(((ECodeOperationType)codeOperType).ToString()),
                IsDocСopy = true
            };

            f.opData.Partner = TeltaRexData.Partners.FirstOrDefault(x => x.ID == docToInvoice.PartnerID);
            f.opData.Organization = TeltaRexData.Organizations.FirstOrDefault(x => x.ID == docToInvoice.OrganizationID);
            // A user object ID of 0 falls back to object 1.
            var objectID = CurrentSettings_v2.ActiveUser.ObjectID == 0 ? 1 : CurrentSettings_v2.ActiveUser.ObjectID;
            f.opData.Object = TeltaRexData.Objects.FirstOrDefault(x => x.ID == objectID);

            f.opData.BaseOperType = codeOperType;
            f.opData.BaseDocNumber = 1;
            f.opData.CurrentDoc = 1;
            f.opData.CurrentDocDate = DateTime.Now;
            f.opData.MachineName = System.Environment.MachineName;

            // The form is built in every case but embedded into the main window's page host only
            // when mainForm is set.
            if (mainForm != null)
            {
                f.TopLevel = false;
                f.FormBorderStyle = FormBorderStyle.None;
                f.Dock = DockStyle.Fill;
                f.Visible = true;
                UI.Controllers.CommonUI.pageHandler.Invoke(f);
            }
        }

        /// <summary>
        /// No good is passed to the dialog; the entered percentage overwrites the discount of every
        /// line of the current document.
        /// </summary>
        private void bshgDiscountDoc_Click(object sender, EventArgs e)
        {
            using (var f = new UI.FCheckPrice(ETypeEnterValue.Percentage, true, "", null, 0, 0))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                foreach (DocumentsDetails d in currentDoc.DocumentsDetails)
                    d.Discount = f.NewValue;
            }
        }

        private void ktbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys keep their normal typing behaviour.
            if (e.KeyCode != Keys.Enter) return;
            // btnSearch_Click does not use its arguments, so null is passed.
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// Link labels use tags 10 (today), 11 (yesterday) and 12 (last seven days through today);
        /// menu items use tags 1 to 4 for the quarters of the current year, e.g. tag 2 gives 1
        /// April through 30 June. Relative ranges keep the current time of day. The start is set
        /// first; if it passes the old end, dtpStart_ValueChanged pushes the end forward, and the
        /// next line then sets the final end.
        /// </summary>
        private void btnkv_Click(object sender, EventArgs e)
        {
            if (sender is LinkLabel ll)
            {
                switch (Convert.ToInt32(ll.Tag))
                {
                    case 10:
                        dtpStart.Value = DateTime.Now;
                        dtpEnd.Value = DateTime.Now;
                        break;
                    case 11:
                        dtpStart.Value = DateTime.Now.AddDays(-1);
                        dtpEnd.Value = DateTime.Now.AddDays(-1);
                        break;
                    case 12:
                        dtpStart.Value = DateTime.Now.AddDays(-7);
                        dtpEnd.Value = DateTime.Now;
                        break;
                }
                return;
            }
            if (sender is ToolStripMenuItem tsmi)
            {
                switch (Convert.ToInt32(tsmi.Tag))
                {
                    case 1:
                        dtpStart.Value = Convert.ToDateTime($"{DateTime.Now.Year}-01-01");
                        dtpEnd.Value = Convert.ToDateTime($"{DateTime.Now.Year}-03-31");
                        break;
                    case 2:
                        dtpStart.Value = Convert.ToDateTime($"{DateTime.Now.Year}-04-01");
                        dtpEnd.Value = Convert.ToDateTime($"{DateTime.Now.Year}-06-30");
                        break;
                    case 3:
                        dtpStart.Value = Convert.ToDateTime($"{DateTime.Now.Year}-07-01");
                        dtpEnd.Value = Convert.ToDateTime($"{DateTime.Now.Year}-09-30");
                        break;
                    case 4:
                        dtpStart.Value = Convert.ToDateTime($"{DateTime.Now.Year}-10-01");
                        dtpEnd.Value = Convert.ToDateTime($"{DateTime.Now.Year}-12-31");
                        break;
                }
                return;
            }
        }

        /// <summary>
        /// Keeps start no later than end by pulling the start back. Example: with start on the 10th
        /// and end moved to the 5th, start becomes the 5th; the nested event then finds them equal
        /// and stops.
        /// </summary>
        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            isChangedData = true;
            if (dtpStart.Value > dtpEnd.Value)
                dtpStart.Value = dtpEnd.Value;
        }

        /// <summary>
        /// Mirrors dtpEnd_ValueChanged: moving the start past the end drags the end along to the
        /// same value.
        /// </summary>
        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            isChangedData = true;
            if (dtpStart.Value > dtpEnd.Value)
                dtpEnd.Value = dtpStart.Value;
        }

        private void llOthers_Click(object sender, EventArgs e)
        {
            // Opens the quarter menu at the cursor; its items are handled by btnkv_Click.
            cmsRange.Show(MousePosition);
        }
    }
}
