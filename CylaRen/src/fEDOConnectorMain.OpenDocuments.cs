/*
 * Opens documents from the main form. The view button dispatches on the selected tab (formal,
 * informal, Belarusian or outgoing) and then on CurrentSettings_v2.EDOProvider to a per-provider
 * opener. The formal openers fetch content through the shared `methods` object and parse it into
 * an XmlDocument. They then build an fOpenDoc and must get true from SerializeDoc before calling
 * ShowDialog. On OK they write the new number and status back into the bound row and refresh
 * bsFormalDocs. Each Get* call on `methods` fills fields such as documentContent,
 * documentContentByte, documentContentType or documentsJson, and the caller reads them right
 * after, so a call and its read must stay adjacent.
 */
using LormeVan.BusinesLogic;
using LormeVan.UI;
using CylaRen.Methods;
using System;
using System.Linq;
using System.Windows.Forms;
using CylaRen.Models;
using System.Xml;
using System.IO;
using CylaRen.Models.ModelsPlatforma;
using CylaRen.Models.ModelsPotok;
using CylaRen.Models.ModelsCttBy;
using CylaRen.Models.ModelsBidmartBy;
using System.Security.AccessControl;
using System.Xml.Schema;
using LormeVan.UI.Components;
using Dapper;
using System.Data.SqlClient;
using CylaRen.Models.ModelsEdoLite;

namespace CylaRen
{
    public partial class fEDOConnectorMain : Form
    {
        /// <summary>
        /// Each tab branch reads the current item of that tab's own binding source or grid, so the
        /// result depends on both the selected tab and the row selected inside it.
        /// </summary>
        private void btnViewDoc_Click(object sender, EventArgs e)
        {
            if (tcMain.SelectedTab == tpFormalDoc)
            {
                VAT.GetAll();
                // SelectCurrentEDO returns the candidate settings through the out parameter. With
                // more than one candidate the user picks one in FSelectMarkingType, and cancelling
                // that dialog aborts the whole open.
                SelectCurrentEDO(out var edoSettingsList);
                EdoSetings resultEdoSetting = new EdoSetings();
                if (edoSettingsList.Count > 1)
                {
                    FSelectMarkingType selectMarking = new FSelectMarkingType(edoSettingsList);
                    if (selectMarking.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        resultEdoSetting = selectMarking.selectedMarking;
                    }
                }
                else
                {
                    resultEdoSetting = edoSettingsList.FirstOrDefault();
                }
                // An empty list makes FirstOrDefault return null. It is replaced with a blank
                // EdoSetings so the openers never receive null.
                if (resultEdoSetting == null)
                {
                    resultEdoSetting = new EdoSetings();
                }
                switch (CurrentSettings_v2.EDOProvider)
                {
                    // CA shares the Platforma opener, and inside it CA is the only provider
                    // allowed to open a document with no selected row.
                    case (int)EnumEdo.Platforma:
                    case (int)EnumEdo.CA:
                        OpenDocPlatforma(resultEdoSetting);
                        break;
                    case (int)EnumEdo.Potok:
                        OpenDocPotok(resultEdoSetting);
                        break;
                    case (int)EnumEdo.EdoLite:
                        OpenDocEdoLite(resultEdoSetting);
                        break;
                    // Providers not listed here, such as Ctt or Bidmart, do nothing on the formal
                    // tab.
                    default:
                        break;
                }
            }
            else if (tcMain.SelectedTab == tpUnFormalDoc)
            {
                // Potok stops here with an information message, so on this tab the Potok case in
                // the switch below is not reached.
                if(CurrentSettings_v2.EDOProvider == (int)EnumEdo.Potok)
                {
                    AppLogs.MessageLog("В настоящий момент функционал находится в разработке. Обратитесь к своему автоматизатору для получения дополнительных сведений", ELogStatus.Information, true);
                    return;
                }
                object currentRow = bsUnFormalDocs.Current;
                if (currentRow == null)
                {
                    return;
                }
                int idDoc = 0;
                // GetContentDoc is called with the row id, and the lines after the switch read the
                // result back from methods.documentContentByte and methods.documentContentType.
                switch (CurrentSettings_v2.EDOProvider)
                {
                    case (int)EnumEdo.Platforma:
                        idDoc = ((ItemDocumentsPlatforma)currentRow).id;
                        methods.GetContentDoc(idDoc, true, true);
                        break;
                    case (int)EnumEdo.Potok:
                        idDoc = ((Datum)currentRow).id;
                        methods.GetContentDoc(idDoc, true, true);
                        break;
                    default:
                        break;
                }
                // Zero-length content leaves nothing to save, so the user gets a critical message
                // and no file is written.
                if(methods.documentContentByte.Length == 0)
                {
                    AppLogs.MessageLog("Открытие данного документа невозможно.", ELogStatus.Critical, true);
                    return;
                }

                // Files land in a PDFDocs folder under the EDO path whatever their real type. The
                // folder is created on first use.
                string pathPdf = Paths.GetPathEdo + @"PDFDocs\";
                if (!Directory.Exists(pathPdf))
                {
                    Directory.CreateDirectory(pathPdf);
                }
                string extention = string.Empty;
                // The extension is the content type minus its top-level prefix. For example
                // "application/pdf" gives ".pdf" and "image/png" gives ".png". Every prefix is
                // checked, and the last one contained in the type wins.
                string[] appType = new string[] { "application/", "audio/", "image/", "video/" };
                foreach(string app in appType)
                {
                    if (methods.documentContentType.Contains(app))
                    {
                        extention = "." + methods.documentContentType.Replace(app, "");
                    }
                }
                // A leftover with characters not allowed in a file name is dropped. For example
                // "application/x/y" leaves "x/y", whose '/' empties the extension.
                if (extention.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    extention = string.Empty;
                }
                // A missing extension is only logged along with the raw content type; the file is
                // still saved.
                if (string.IsNullOrWhiteSpace(extention))
                {
                    AppLogs.MessageLog("Расширение файла не было опознано, файл сохранен без расширения." + methods.documentContentType, ELogStatus.Information, false);
                }
                // The file name is the document id plus the extension. For example id 123 with
                // "application/pdf" gives PDFDocs\123.pdf. File.WriteAllBytes overwrites an
                // existing file with that name.
                string pathFile = $"{pathPdf}{((CylaRen.Models.ModelsPlatforma.ItemDocumentsPlatforma)currentRow).id}{extention}";
                File.WriteAllBytes(pathFile, methods.documentContentByte);
                // Only a Yes answer passes the saved path to Process.Start; any other answer
                // leaves the file saved but unopened.
                var result = MessageBox.Show("Документ успешно сохранен. Открыть документ?", "TeltaRex ЭДО", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result != DialogResult.Yes)
                {
                    return;
                }
                System.Diagnostics.Process.Start(pathFile);
            }
            else if (tcMain.SelectedTab == tpBelarusDoc)
            {
                // The variable is dynamic so that the Ctt and Bidmart item types can share the .id
                // access below. A null Current stays null and ends the method.
                dynamic docBelarus = null;
                switch (CurrentSettings_v2.EDOProvider)
                {
                    case (int)EnumEdo.Ctt:
                        docBelarus = (ItemDocumentsCtt)BstpBelarusDocs.Current;
                        break;
                    case (int)EnumEdo.Bidmart:
                        docBelarus = (ItemDocumentsBidmart)BstpBelarusDocs.Current;
                        break;
                    default:
                        break;
                }

                if (docBelarus == null)
                {
                    return;
                }

                // GetOneDocument takes the id and the string in khMain.Tag, and its result is read
                // from methods.documentsJson. That value is passed to fOpenDoc in place of an
                // XmlDocument, with zero and "0" placeholders.
                methods.GetOneDocument(docBelarus.id, khMain.Tag.ToString());

                fOpenDoc fOpenDoc = new fOpenDoc(null, 0, khMain.Tag.ToString(), 0, "0", "0", mainForm, methods.documentsJson, null);
                // SerializeDoc must succeed before the dialog is shown, and the failure details go
                // to the log.
                if (!fOpenDoc.SerializeDoc())
                {
                    AppLogs.MessageLog("Открытие документа невозможно. Подробности в лог-файле.", ELogStatus.Information, true);
                    return;
                }
                fOpenDoc.ShowDialog();
            }
            else if (tcMain.SelectedTab == tpOutDoc)
            {
                OpenOutDoc();
            }
        }

        /// <summary>
        /// Opens the BaseOutDoc bound to the first selected grid row in fCreateOutDoc as a modal
        /// form. The `as` cast yields null if the bound item is another type. Refresh afterwards
        /// repaints the grid so edits made to the bound object become visible.
        /// </summary>
        private void OpenOutDoc()
        {
            if (dgvOutDocs.SelectedRows.Count == 0)
            {
                return;
            }
            var r = dgvOutDocs.SelectedRows[0];
            if(r == null)
            {
                return;
            }
            fCreateOutDoc fCreateOutDoc = new fCreateOutDoc(r.DataBoundItem as BaseOutDoc);
            fCreateOutDoc.ShowDialog();
            dgvOutDocs.Refresh();
        }

        /// <summary>
        /// Opens the current Platforma or CA formal document. It loads the XML, shows fOpenDoc, and
        /// on OK stores the returned number and status in the row and the list behind bsFormalDocs.
        /// </summary>
        private void OpenDocPlatforma(EdoSetings edoset = null)
        {
            XmlDocument xmlDoc = new XmlDocument();
            ItemDocumentsPlatforma row = (ItemDocumentsPlatforma)bsFormalDocs.Current;
            string typeDocOpen = string.Empty;
            int idDoc = 0;
            string invoice_num = string.Empty;
            int NumberDoc = 0;
            // With no selected row, CA still opens a document. It calls the parameterless
            // GetContentDoc and treats the result as ON_NSCHFDOPPR with id 0 and number 0; every
            // other provider returns here.
            if(row == null)
            {
                if(CurrentSettings_v2.EDOProvider == (int)EnumEdo.CA)
                {
                    methods.GetContentDoc();
                    typeDocOpen = "ON_NSCHFDOPPR";
                    NumberDoc = 0;
                }
                else
                {
                    return;
                }
            }
            else
            {
                methods.GetContentDoc(row.id);
                typeDocOpen = row.type;
                idDoc = row.id;
                invoice_num = row.invoice_num;
                NumberDoc = row.BaseDocNumer;
            }
            var docContent = methods.documentContent;
            // LoadXml cannot parse empty content, so the user is told to refresh the document
            // through the right-click menu and try again.
            if (string.IsNullOrWhiteSpace(docContent))
            {
                AppLogs.MessageLog("Невозможно открыть документ, попробуйте обновить данные по документу И открыть его заново\nПравый клик мыши - обновить документ", ELogStatus.Information, true);
                return;
            };
            xmlDoc.LoadXml(docContent);
            // Without a row the status passed to fOpenDoc is 0.
            int StatusBaseInt = row == null ? 0 : row.StatusBaseInt;
            fOpenDoc fOpenDoc = new fOpenDoc(xmlDoc, NumberDoc, typeDocOpen, StatusBaseInt, idDoc.ToString(), invoice_num, mainForm, String.Empty, edoset);
            if (!fOpenDoc.SerializeDoc())
            {
                AppLogs.MessageLog("Открытие документа невозможно. Подробности в лог-файле.", ELogStatus.Information, true);
                return;
            };


            // Only an OK result writes anything back; closing the dialog any other way leaves the
            // row untouched.
            if (fOpenDoc.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (row != null)
            {
                // The number and status are updated only while the stored status is at or below
                // SENT. A docNumberNew of 0 keeps the old number.
                if (row.StatusBaseInt <= (int)EnumStatusDoc.SENT)
                {
                    if (fOpenDoc.docNumberNew != 0)
                    {
                        row.BaseDocNumer = fOpenDoc.docNumberNew;
                    }
                    row.StatusBaseInt = fOpenDoc.statusNew;
                }
                if (listFormalDocumentsPlatforma == null)
                {
                    return;
                }
                // The list entry with the same id is replaced by the row, then
                // CurrencyManager.Refresh redraws the bound grid.
                var index = listFormalDocumentsPlatforma.IndexOf(listFormalDocumentsPlatforma.FirstOrDefault(x => x.id == row.id));
                listFormalDocumentsPlatforma[index] = row;
                bsFormalDocs.CurrencyManager.Refresh();
            }

        }

        /// <summary>
        /// Reopens the current formal document as if unsent by setting its StatusBaseInt to NOTSEND
        /// before calling the provider's opener. The cast in each case must match the item type
        /// that provider binds, and CA is not handled here.
        /// </summary>
        private void tsmiOpenAsNew_Click(object sender, EventArgs e)
        {
            var row = bsFormalDocs.Current;
            if (row == null)
            {
                return;
            }
            SelectCurrentEDO(out var edoSettingsList);
            EdoSetings resultEdoSetting = new EdoSetings();
            if (edoSettingsList.Count > 1)
            {
                FSelectMarkingType selectMarking = new FSelectMarkingType(edoSettingsList);
                if (selectMarking.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    resultEdoSetting = selectMarking.selectedMarking;
                }
            }
            else
            {
                resultEdoSetting = edoSettingsList.FirstOrDefault();
            }
            if (resultEdoSetting == null)
            {
                resultEdoSetting = new EdoSetings();
            }
            // The status is changed on the bound object before the opener reads it, so the opener
            // passes NOTSEND to fOpenDoc and uses it in its write-back check.
            switch (CurrentSettings_v2.EDOProvider)
            {
                case (int)EnumEdo.Platforma:
                    {
                        ((ItemDocumentsPlatforma)row).StatusBaseInt = (int)EnumStatusDoc.NOTSEND;
                        OpenDocPlatforma(resultEdoSetting);
                        break;
                    }
                case (int)EnumEdo.EdoLite:
                    {
                        ((ItemDocumentsEdoLite)row).StatusBaseInt = (int)EnumStatusDoc.NOTSEND;
                        OpenDocEdoLite(resultEdoSetting);
                        break;
                    }
                case (int)EnumEdo.Potok:
                    {
                        ((Datum)row).StatusBaseInt = (int)EnumStatusDoc.NOTSEND;
                        OpenDocPotok(resultEdoSetting);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the current formal document through the same setting selection as the view button,
        /// without the tab check or VAT.GetAll. CA falls into the default case and does nothing.
        /// </summary>
        private void просмотретьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectCurrentEDO(out var edoSettingsList);
            EdoSetings resultEdoSetting = new EdoSetings();
            if (edoSettingsList.Count > 1)
            {
                FSelectMarkingType selectMarking = new FSelectMarkingType(edoSettingsList);
                if (selectMarking.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    resultEdoSetting = selectMarking.selectedMarking;
                }
            }
            else
            {
                resultEdoSetting = edoSettingsList.FirstOrDefault();
            }
            if (resultEdoSetting == null)
            {
                resultEdoSetting = new EdoSetings();
            }
            switch (CurrentSettings_v2.EDOProvider)
            {
                case (int)EnumEdo.Platforma:
                    OpenDocPlatforma(resultEdoSetting);
                    break;
                case (int)EnumEdo.EdoLite:
                    OpenDocEdoLite(resultEdoSetting);
                    break;
                case (int)EnumEdo.Potok:
                    OpenDocPotok(resultEdoSetting);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the current EdoLite formal document. Rows of another type are ignored, and the
        /// content is fetched by OperatorId.
        /// </summary>
        void OpenDocEdoLite(EdoSetings edoset = null)
        {
            if (!(bsFormalDocs.Current is ItemDocumentsEdoLite row))
            {
                return;
            }

            // GetEdoLiteContent must both report success and leave non-blank documentContent;
            // otherwise the user is pointed to the log.
            if (!methods.GetEdoLiteContent(row.OperatorId) ||
                string.IsNullOrWhiteSpace(methods.documentContent))
            {
                AppLogs.MessageLog("Невозможно открыть документ. Подробности в лог-файле.", ELogStatus.Information, true);
                return;
            }
            XmlDocument xmlDoc = new XmlDocument();

            xmlDoc.LoadXml(methods.documentContent);

            // The document kind decides the type string: Ukd opens as "УКД" and every other kind
            // opens as ON_NSCHFDOPPR.
            var kind = row.Kind == EdoLiteKind.Ukd ? "УКД" : "ON_NSCHFDOPPR";
            fOpenDoc fOpenDoc = new fOpenDoc(xmlDoc, row.BaseDocNumer, kind, row.StatusBaseInt, row.OperatorId, row.invoice_num, mainForm, String.Empty, edoset);

            if (!fOpenDoc.SerializeDoc())
            {
                AppLogs.MessageLog("Открытие документа невозможно. Подробности в лог-файле.", ELogStatus.Information, true);
                return;
            }

            if (fOpenDoc.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The number and status are written back only while the status is at or below SENT.
            // The list is not touched here; the refresh only redraws the bound item that was
            // edited in place.
            if (row.StatusBaseInt <= (int)EnumStatusDoc.SENT)
            {
                if (fOpenDoc.docNumberNew != 0)
                {
                    row.BaseDocNumer = fOpenDoc.docNumberNew;
                }

                row.StatusBaseInt = fOpenDoc.statusNew;
            }

            bsFormalDocs.CurrencyManager.Refresh();
        }

        /// <summary>
        /// Opens the current Potok formal document the same way as the Platforma opener, but with
        /// no CA-style fallback when no row is selected.
        /// </summary>
        void OpenDocPotok(EdoSetings edoset = null)
        {
            XmlDocument xmlDoc = new XmlDocument();
            Datum row = (Datum)bsFormalDocs.Current;
            string typeDocOpen = string.Empty;
            int idDoc = 0;
            string invoice_num = string.Empty;
            int NumberDoc = 0;
            if (row == null)
            {
                return;
            }
            methods.GetContentDoc(row.id);
            typeDocOpen = row.type;
            idDoc = row.id;
            invoice_num = row.invoice_num;
            NumberDoc = row.BaseDocNumer;


            var docContent = methods.documentContent;
            if (string.IsNullOrWhiteSpace(docContent))
            {
                AppLogs.MessageLog("Невозможно открыть документ, попробуйте обновить данные по документу И открыть его заново\nПравый клик мыши - обновить документ", ELogStatus.Information, true);
                return;
            };

            // The raw document content is written to the log before parsing. The last argument is
            // passed as false, as in other log-only calls.
            AppLogs.MessageLog(docContent, ELogStatus.Information, false);

            xmlDoc.LoadXml(docContent);
            int StatusBaseInt = row == null ? 0 : row.StatusBaseInt;
            fOpenDoc fOpenDoc = new fOpenDoc(xmlDoc, NumberDoc, typeDocOpen, StatusBaseInt, idDoc.ToString(), invoice_num, mainForm, String.Empty, edoset);
            if (!fOpenDoc.SerializeDoc())
            {
                AppLogs.MessageLog("Открытие документа невозможно. Подробности в лог-файле.", ELogStatus.Information, true);
                return;
            };


            if (fOpenDoc.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (row != null && row.StatusBaseInt <= (int)EnumStatusDoc.SENT)
            {
                if (fOpenDoc.docNumberNew != 0)
                {
                    row.BaseDocNumer = fOpenDoc.docNumberNew;
                }
                row.StatusBaseInt = fOpenDoc.statusNew;
            }

            // The entry with the same id in listFormalDocumentsPotok is replaced by the row before
            // the grid is refreshed.
            var index = listFormalDocumentsPotok.IndexOf(listFormalDocumentsPotok.FirstOrDefault(x => x.id == row.id));
            listFormalDocumentsPotok[index] = row;
            bsFormalDocs.CurrencyManager.Refresh();
        }

        /// <summary>
        /// Re-fetches the current formal document, and a false result from UpdateDoc shows a
        /// message pointing to the log.
        /// </summary>
        private void tsmiRefreshCurrentDocument_Click(object sender, EventArgs e)
        {
            var row = bsFormalDocs.Current;
            if (!UpdateDoc(row))
            {
                AppLogs.MessageLog("Во время обновления документа произошла ошибка. Подробности в лог файле.", ELogStatus.Information, true);
            }
        }

        /// <summary>
        /// A null row returns false. Platforma returns UpdatePlatforma's result after
        /// GetOneDocument. EdoLite runs GetDocEdoLite and Potok runs UpdatePotok, and both report
        /// true. Any other provider also returns true without doing anything.
        /// </summary>
        bool UpdateDoc(dynamic row)
        {
            if(row == null)
            {
                return false;
            }
            int idRow = 0;
            switch (CurrentSettings_v2.EDOProvider)
            {
                case (int)EnumEdo.Platforma:
                    {
                        idRow = ((ItemDocumentsPlatforma)row).id;
                        methods.GetOneDocument(idRow);
                        return UpdatePlatforma(row);
                    }
                case (int)EnumEdo.EdoLite:
                    GetDocEdoLite();
                    return true;
                case (int)EnumEdo.Potok:
                    {
                        idRow = ((Datum)row).id;
                        // methods.doc is set to the row before GetOneDocument runs, and
                        // UpdatePotok then receives methods.doc as it stands after that call.
                        methods.doc = (Datum)row;
                        methods.GetOneDocument(idRow);
                        UpdatePotok(methods.doc);
                        return true;
                    }
                default:
                    return true;
            }
        }
    }
}
