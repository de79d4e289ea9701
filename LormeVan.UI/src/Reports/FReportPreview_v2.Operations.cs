/*
 * Handles the context actions on rows of the report grid: opening the user, good or attribute
 * behind the current row in its edit dialog, opening the document behind a row for editing, and
 * building a new operation or a document copy from the selected rows. Most actions read the
 * current row through bsReport, check that the columns they need exist in dgvReport, and check a
 * Configuration_v2 rights flag before doing anything. User and good edits use BeginEdit, then a
 * modal dialog, then EndEdit on OK or CancelEdit otherwise. Document actions fill an FOperations
 * form through opData and embed it through CommonUI.pageHandler when mainForm is set. The
 * remaining handlers cover panel collapse layout, an image preview, report reload, clearing the
 * search box, a web search of selected text, and disposal.
 */
using AForge.Controls;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace LormeVan.UI.Reports
{
    /// <summary>
    /// Preview аналитического отчета в стиле аналитики.
    /// </summary>
    public partial class FReportPreview_v2 : ThemeForm
    {
        /// <summary>
        /// Opens the user referenced by the current row's UserID in FUsersEdit. The user list is
        /// reloaded with User_v3.GetUsers before TeltaRexData.Users is searched. A missing column,
        /// a denied flag, no match or a failed access check each end the method, with a warning
        /// only for the flag. Any exception is logged as critical instead of being thrown to the
        /// caller.
        /// </summary>
        private void OpenUser()
        {
            try
            {
                if (!dgvReport.Columns.Contains("UserID")) return;

                if (!Configuration_v2.GetBool("tsmiUsers")) { AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning); return; }
                User_v3.GetUsers();
                User_v3 user = TeltaRexData.Users.FirstOrDefault(u => u.ID == Convert.ToInt32((bsReport.Current as DataRowView)["UserID"]));
                if (user == null) return;

                // A false result from CheckAccess returns before BeginEdit, so no edit session is
                // opened on the user.
                if (!AccessValidating.CheckAccess(user.RoleID, (int)ECodeDataType.Users, 2, user.ID)) return;

                // BeginEdit is closed by CancelEdit or EndEdit below according to the dialog
                // result, so changes made in the dialog are rolled back unless it returns OK.
                user.BeginEdit();
                using (FUsersEdit fe = new FUsersEdit(user, TypesChanges.Change))
                {
                    if (fe.ShowDialog(this) != DialogResult.OK)
                    {
                        user.CancelEdit();
                        return;
                    }
                    else
                        user.EndEdit();
                }
            }
            catch(Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FReportPreview.OpenUser]", ELogStatus.Critical, false);
            }
        }

        /// <summary>
        /// Opens the good referenced by the current row's GoodID in the goods edit form. It has the
        /// same column, flag and lookup checks as OpenUser but no exception handler, so errors here
        /// reach the caller.
        /// </summary>
        private void OpenGood()
        {
            if (!dgvReport.Columns.Contains("GoodID")) return;

            if (!Configuration_v2.GetBool("tsmiGoods")) { AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning); return; }
            // Goods are reloaded for the basic price group before the lookup, so the search runs
            // over freshly loaded goods.
            TeltaRexData.LoadGoods((int)GroupPrice.BASIC);
            Good_v3 good = TeltaRexData.Goods.FirstOrDefault(g => g.ID == Convert.ToInt32((bsReport.Current as DataRowView)["GoodID"]));
            if (good == null) return;

            good.BeginEdit();
            // The form comes from FGoodsEdit.Instance rather than a new instance, is not disposed
            // here, and must receive the good through Init before ShowDialog.
            FGoodsEdit goodEdit = FGoodsEdit.Instance;
            goodEdit.Init(good, TypesChanges.Change);
            if (goodEdit.ShowDialog(this) != DialogResult.OK)
            {
                good.CancelEdit();
                return;
            }
            else
                good.EndEdit();
        }

        /// <summary>
        /// The open-operation menu item delegates to EditDoc, which reads the document key from the
        /// current row.
        /// </summary>
        private void tsmiOpenOperation_Click(object sender, EventArgs e)
        {
            EditDoc();
        }

        private void tsmiCreateDocCopy_Click(object sender, EventArgs e)
        {
            CreateDocCopy();
        }

        #region Методы CreateDocCopy

        /// <summary>
        /// Создание копии документа
        /// </summary>
        private void CreateDocCopy()
        {
            // This flag defaults to true when it is absent, unlike the other rights flags in this
            // file, which are read without a default.
            if (!Configuration_v2.GetBool("CreateDocCopyInManager", true))
            {
                AppLogs.MessageLog(Lang.НеДостаточноПравДоступаДляВыполненияДаннойОперации, ELogStatus.Warning);
                return;
            }

            if (bsReport.Current == null)
                return;

            if (!Configuration_v2.GetBool("tsmiOperations")) { AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning); return; }

            DataRowView rowView = (DataRowView)bsReport.Current;
            // The row's OperType only preselects FSelectObject. The user may choose another type,
            // which then drives the new form, while BaseOperType below keeps the row's original
            // type.
            int operType = (int)rowView["OperType"];
            List<ReceiptDetail> rds;

            using (FSelectObject fso = new FSelectObject(operType))
            {
                if (fso.ShowDialog() != DialogResult.OK)
                    return;
                operType = fso.OperType;
            }

            // Line items come from every selected grid row, not only the current one. With no
            // GoodID column or no selection, rds stays null and the copy opens without items.
            rds = null;
            if (dgvReport.Columns.Contains("GoodID") && (dgvReport.SelectedRows.Count >= 1))
            {
                rds = new List<ReceiptDetail>();
                foreach (DataGridViewRow selectedRow in dgvReport.SelectedRows)
                {
                    // AttributeID becomes 0 when the column is absent or the cell holds DBNull.
                    ReceiptDetail rd = new ReceiptDetail() {
                        GoodID = Convert.ToInt32(selectedRow.Cells["GoodID"].Value),
                        AttributeID = dgvReport.Columns.Contains("AttributeID") && selectedRow.Cells["AttributeID"].Value != DBNull.Value ? Convert.ToInt32(selectedRow.Cells["AttributeID"].Value) : 0
                    };
                    // The quantity column is looked up in this order: Quantity, then Кол-во, then
                    // Количество. If none exists, Quantity keeps the ReceiptDetail default.
                    if (dgvReport.Columns.Contains("Quantity"))
                        rd.Quantity = Convert.ToDecimal(selectedRow.Cells["Quantity"].Value);
                    else if (dgvReport.Columns.Contains("Кол-во"))
                        rd.Quantity = Convert.ToDecimal(selectedRow.Cells["Кол-во"].Value);
                    else if (dgvReport.Columns.Contains("Количество"))
                        rd.Quantity = Convert.ToDecimal(selectedRow.Cells["Количество"].Value);
                    rds.Add(rd);
                }
            }

            // The copy opens as a new document of the chosen type, titled with the translated name
            // of that type.
            FOperations fOperations = new FOperations(operType, rds, mainForm) {
                DocStatus = (int)EDocStatusType.New,
                Text = Translate_v2.Get(((ECodeOperationType)operType).ToString()),
                IsDocСopy = true
            };
            // The header links the copy to its source. For example, a row with OperType 2 and
            // DocNumber 15 gives BaseOperType 2, BaseDocNumber 15 and CurrentDoc 15, while the
            // date is set to now and the object carries only the row's ObjectID.
            fOperations.opData.BaseOperType = (int)rowView["OperType"];
            fOperations.opData.BaseDocNumber = (int)rowView["DocNumber"];
            fOperations.opData.CurrentDoc = (int)rowView["DocNumber"];
            fOperations.opData.CurrentDocDate = System.DateTime.Now;
            fOperations.opData.MachineName = rowView["MachineName"].ToString();
            fOperations.opData.Object = new Object_v3
            {
                ID = (int)rowView["ObjectID"]
            };

            // The form is embedded as a borderless child that fills its host, and is passed to the
            // page handler only when mainForm is set.
            if (mainForm != null)
            {
                fOperations.TopLevel = false;
                fOperations.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                fOperations.Dock = System.Windows.Forms.DockStyle.Fill;
                fOperations.Visible = true;
                CommonUI.pageHandler(fOperations);
            }
        }

        #endregion Методы CreateDocCopy

        #region Метод EditDoc

        /// <summary>
        /// Редактирование документа
        /// </summary>
        private void EditDoc()
        {
            // Opens the existing document behind the current row. All five key columns must exist,
            // or nothing happens.
            if (bsReport.Current == null)
                return;

            if (!Configuration_v2.GetBool("tsmiOperations")) { AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning); return; }

            if (!dgvReport.Columns.Contains("MachineName")) return;
            if (!dgvReport.Columns.Contains("DocPrefix")) return;
            if (!dgvReport.Columns.Contains("DocNumber")) return;
            if (!dgvReport.Columns.Contains("OperType")) return;
            if (!dgvReport.Columns.Contains("ObjectID")) return;

            DataRowView rowView = (DataRowView)bsReport.Current;

            // The tag joins the three ids with no separator. For example, OperType 3, DocNumber 15
            // and ObjectID 2 give "3152".
            string nameTagForm = string.Format("{0}{1}{2}", (int)rowView["OperType"], (int)rowView["DocNumber"], (int)rowView["ObjectID"]);
            // If any open form already carries this tag, it is brought to front instead of opening
            // the document a second time.
            foreach (System.Windows.Forms.Form openForm in System.Windows.Forms.Application.OpenForms)
            {
                if ((string)openForm.Tag == nameTagForm)
                {
                    openForm.Activate();
                    return;
                }
            }

            // The form is built with type 0 and no line items. The document is identified instead
            // through CurrentDoc, TypeOperation, Object and MachineName set below.
            FOperations fOperations = new FOperations(0, null, mainForm)
            {
                Tag = nameTagForm,
                Text = string.Format(Lang.РедакцияДокумента, rowView["DocNumber"], Translate_v2.Get(((ECodeOperationType)(int)rowView["OperType"]).ToString()))
            };
            fOperations.DocStatus = (int)EDocStatusType.NotDefined; //режим редактирования документа
            fOperations.opData.CurrentDoc = (int)rowView["DocNumber"];
            fOperations.opData.TypeOperation = (int)rowView["OperType"];
            // Unlike the copy path, the object here also carries the row's DocPrefix.
            fOperations.opData.Object = new Object_v3
            {
                ID = (int)rowView["ObjectID"],
                DocPrefix = rowView["DocPrefix"].ToString()
            };
            fOperations.opData.MachineName = rowView["MachineName"].ToString();
            if (mainForm != null)
            {
                fOperations.TopLevel = false;
                fOperations.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                fOperations.Dock = System.Windows.Forms.DockStyle.Fill;
                fOperations.Visible = true;
                CommonUI.pageHandler(fOperations);
            }
        }

        #endregion Метод EditDoc

        #region khgDiagram Events
        /// <summary>
        /// Shrinks the diagram row of tlpMain when the group collapses and restores it when it
        /// expands. Layout is suspended around the change so the table re-lays out once.
        /// </summary>
        private void khgDiagram_CollapsedChanged(object sender, EventArgs e)
        {
            tlpMain.SuspendLayout();
            tlpMain.RowStyles[1].Height = khgDiagram.Collapsed ? 4 : 50;
            tlpMain.ResumeLayout();
        }

        /// <summary>
        /// Double-clicking the group toggles Collapsed, which raises CollapsedChanged and resizes
        /// the row.
        /// </summary>
        private void khgDiagram_DoubleClick(object sender, EventArgs e)
        {
            khgDiagram.Collapsed = !khgDiagram.Collapsed;
        }

        #endregion khgDiagram Events

        /// <summary>
        /// Creates a new operation from the report. The type, partner and object come from the
        /// current row where possible and from dialogs otherwise, and the line items come from the
        /// selected rows.
        /// </summary>
        private void tsmiCreateOperations_Click(object sender, EventArgs e)
        {
            if (bsReport.Current == null)
                return;

            if (!Configuration_v2.GetBool("tsmiOperations")) { AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning); return; }

            DataRowView rowView = (DataRowView)bsReport.Current;

            // The type defaults to 1 when the report has no OperType column. It is only the
            // preselection for FSelectObject.
            int operType = 1;
            if (dgvReport.Columns.Contains("OperType"))
                operType = (int)rowView["OperType"];

            bool needSetQuanity = false;
            // Picks the first quantity column present, in the same order as CreateDocCopy, and
            // falls back to the name Quantity.
            string quantityColumnName = "Quantity";
            if (dgvReport.Columns.Contains("Quantity"))
                quantityColumnName = "Quantity";
            else if (dgvReport.Columns.Contains("Кол-во"))
                quantityColumnName = "Кол-во";
            else if (dgvReport.Columns.Contains("Количество"))
                quantityColumnName = "Количество";

            // The user is asked about quantities only when one of the three quantity columns
            // actually exists.
            if (dgvReport.Columns.Contains(quantityColumnName))
            {
                DialogResult dr = MessageExtra.ShowQuestion_AllButtons(this, "Перенести количества?", "Вы хотите перенести количества товаров из отчёта в новую операцию?",
                    "Да", "Количества товаров в новой операции будут соответствовать " +
                    "количествам товаров в выбранных строках отчёта.",
                    "", "",
                    "Нет", "Все товары будут добавлены в количестве 1.",
                    "", "");
                // Any answer other than Yes leaves needSetQuanity false, so every item is added
                // with quantity 1.
                if (dr == DialogResult.Yes)
                    needSetQuanity = true;
            }

            using (FSelectObject fso = new FSelectObject(operType))
            {
                if (fso.ShowDialog() != DialogResult.OK)
                    return;
                operType = fso.OperType;
            }

            List<ReceiptDetail> rds = null;
            if (dgvReport.Columns.Contains("GoodID") && (dgvReport.SelectedRows.Count >= 1))
            {
                rds = new List<ReceiptDetail>();
                foreach (DataGridViewRow selectedRow in dgvReport.SelectedRows)
                {
                    ReceiptDetail rd = new ReceiptDetail
                    {
                        GoodID = Convert.ToInt32(selectedRow.Cells["GoodID"].Value),
                        AttributeID = dgvReport.Columns.Contains("AttributeID") && selectedRow.Cells["AttributeID"].Value != DBNull.Value ? Convert.ToInt32(selectedRow.Cells["AttributeID"].Value) : 0,
                        Quantity = needSetQuanity ? Convert.ToDecimal(selectedRow.Cells[quantityColumnName].Value) : 1
                    };
                    rds.Add(rd);
                }
            }

            FOperations fOperations = new FOperations(operType, rds, mainForm)
            {
                DocStatus = (int)EDocStatusType.New,
                Text = Translate_v2.Get(((ECodeOperationType)operType).ToString()),
                IsDocСopy = true
            };

            Partner_v3 partner = new Partner_v3();
            // A partner is chosen only for types other than inventory, production, cutting and
            // price change. Those four types keep an empty Partner_v3.
            if (operType != (int)ECodeOperationType.Inventory && operType != (int)ECodeOperationType.Production && operType != (int)ECodeOperationType.Cutting && operType != (int)ECodeOperationType.PriceChange)
            {
                // The partner list is loaded before the dictionary opens. A partner with ID 1 is
                // used if the dialog is not confirmed.
                Partner_v3.GetAll(); partner = new Partner_v3 { ID = 1 };
                using (FDictionary fd = new FDictionary("", "", false))
                {
                    fd.TypeData = (int)ECodeDataType.Partners;
                    fd.TypeChange = (int)TypesChanges.multiply;
                    if (fd.ShowDialog() == DialogResult.OK)
                        partner = (Partner_v3)fd.selectedItems.FirstOrDefault();
                }
            }
            fOperations.opData.Partner = partner;

            // The object comes from the row's ObjectID when that column exists. Otherwise it is
            // picked from a dictionary, and ID 1 is used if the dialog is not confirmed.
            int objId = 1;
            if (dgvReport.Columns.Contains("ObjectID"))
                objId = (int)rowView["ObjectID"];
            else
            {
                using (FDictionary fd = new FDictionary("", "", false))
                {
                    fd.TypeData = (int)ECodeDataType.Objects;
                    fd.TypeChange = (int)TypesChanges.multiply;
                    if (fd.ShowDialog() == DialogResult.OK)
                        objId = ((Object_v3)fd.selectedItems.FirstOrDefault()).ID;
                }
            }

            fOperations.opData.Object = new Object_v3
            {
                ID = objId
            };

            // A new operation has no source document. BaseOperType is the chosen type, both
            // document numbers are set to 1, and the machine name is the local one.
            fOperations.opData.BaseOperType = operType;
            fOperations.opData.BaseDocNumber = 1;
            fOperations.opData.CurrentDoc = 1;
            fOperations.opData.CurrentDocDate = System.DateTime.Now;
            fOperations.opData.MachineName = System.Environment.MachineName;

            if (mainForm != null)
            {
                fOperations.TopLevel = false;
                fOperations.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                fOperations.Dock = System.Windows.Forms.DockStyle.Fill;
                fOperations.Visible = true;
                CommonUI.pageHandler(fOperations);
            }
        }

        /// <summary>
        /// Opens the attribute of the current row for editing, using the same goods rights flag and
        /// goods reload as OpenGood.
        /// </summary>
        private void tsmiOpenAttribute_Click(object sender, EventArgs e)
        {
            if (!dgvReport.Columns.Contains("AttributeID")) return;

            if (!Configuration_v2.GetBool("tsmiGoods")) { AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Warning); return; }
            TeltaRexData.LoadGoods((int)GroupPrice.BASIC);
            Good_v3 good = TeltaRexData.Goods.FirstOrDefault(g => g.ID == Convert.ToInt32((bsReport.Current as DataRowView)["GoodID"]));
            if (good == null) return;

            good.BeginEdit();
            // attrid is 0 when the cell holds DBNull. The method returns if no attribute in
            // TeltaRexData.Attributes has that ID.
            int attrid = (bsReport.Current as DataRowView)["AttributeiD"] != DBNull.Value ? Convert.ToInt32((bsReport.Current as DataRowView)["AttributeiD"]) : 0;
            GoodAttribute_v3 goodAttr = TeltaRexData.Attributes.FirstOrDefault(x => x.ID == attrid);
            if (goodAttr == null) return;

            fGoodAttributeAdd fGAA = new fGoodAttributeAdd(0, good, goodAttr, true) { Text = Lang.РедактированиеХарактеристики };
            if (fGAA.ShowDialog(this) != DialogResult.OK)
                return;
            // goodAttr.Update and good.EndEdit run only after the dialog returns OK.
            goodAttr.Update();
            good.EndEdit();
        }

        /// <summary>
        /// Shows the preview image in a separate modal window.
        /// </summary>
        private void pbPreview_Click(object sender, EventArgs e)
        {
            FImageShow f = new FImageShow(pbPreview.Image);
            f.ShowDialog(this);
        }

        private void btnReloadReport_Click(object sender, EventArgs e)
        {
            ReloadReport();
        }

        private void baYandexSearch_Click(object sender, EventArgs e)
        {
            OpenSearch("https://ya.ru/search/?text=");
        }

        /// <summary>
        /// Runs a web search for the text of ktbSelectedText. The selection is preferred and the
        /// whole text is used when nothing is selected; blank text does nothing.
        /// </summary>
        private void OpenSearch(string baseUrl)
        {
            string searchText = string.IsNullOrWhiteSpace(ktbSelectedText.SelectedText) ? ktbSelectedText.Text : ktbSelectedText.SelectedText;
            if (string.IsNullOrWhiteSpace(searchText))
                return;

            try
            {
                // The text is URL-encoded before it is appended, so for example "red box" becomes
                // "red+box".
                string encoded = System.Web.HttpUtility.UrlEncode(searchText);
                string url = baseUrl + encoded;

                // UseShellExecute lets the shell open the address with the default browser. A
                // fixed query suffix is appended after the encoded text.
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = url + "&from=MiDays+UNO",
                    UseShellExecute = true
                };

                Process.Start(psi);
            }
            catch (Exception ex)
            {
                // A failure to start the browser is shown to the user instead of being thrown.
                System.Windows.Forms.MessageBox.Show("Ошибка открытия браузера: " + ex.Message);
            }
        }

        private void bsaClear_Click(object sender, EventArgs e)
        {
            ktbSearch.Clear();
        }

        /// <summary>
        /// The splitter is set from the combined height of the first two table rows. For example,
        /// rows of 300 and 100 give 400 when collapsed and 200 when expanded, and the header arrow
        /// flips to match.
        /// </summary>
        private void khgFilters_CollapsedChanged(object sender, EventArgs e)
        {
            var rowHeights = tlpMain.GetRowHeights();
            var dist = rowHeights[0] + rowHeights[1];

            kscFilters.SplitterDistance = khgFilters.Collapsed ? dist : dist / 2;
            buttonSpecHeaderGroup1.Type = khgFilters.Collapsed ? PaletteButtonSpecStyle.ArrowUp : PaletteButtonSpecStyle.ArrowDown;
        }

        /// <summary>
        /// Очистка ресурсов, используемых средой проектирования.
        /// </summary>
        /// <param name="disposing">Значение <see langword="true"/> если управляемый ресурс
        /// должен быть удален; иначе, <see langword="false"/>.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
