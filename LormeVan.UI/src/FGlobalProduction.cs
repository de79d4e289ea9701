/*
 * Runs a bulk production for one object: each recipe good whose stock at the chosen date-time is
 * negative gets a production row covering the shortfall. All rows are saved as one operation, and
 * the production documents can optionally be printed. The constructor loads objects and
 * organizations before binding the combo box to them. The OK button and F9 check the date, then
 * call GlobalProduction, which builds the operation data and rows and calls PrintDocs only after a
 * successful save. Escape and the close button cancel the dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;

namespace LormeVan.UI
{
    public partial class FGlobalProduction : LormeVan.UI.Components.ThemeForm
    {
        public FGlobalProduction()
        {
            // These loads run before the combo box is bound to TeltaRexData.Objects and before
            // GlobalProduction looks up objects and organizations by ID.
            Object_v3.GetObjects();
            Organization_v3.GetOrganizations();
            this.InitializeComponent();
            // With ValueMember set to ID, SelectedValue yields the object ID that GlobalProduction
            // casts to int.
            this.cbData.ValueMember = "ID";
            this.cbData.DisplayMember = "DisplayName";
            this.cbData.DataSource = TeltaRexData.Objects;
            this.dtpStoreProduction.Value = DateTime.Now;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A date-time equal to or later than the current moment is rejected. The picker
            // defaults to the moment the form opened, so that default passes when OK is pressed
            // later.
            if (dtpStoreProduction.Value >= DateTime.Now)
            {
                AppLogs.MessageLog("Нельзя выполнить производство. Выбранная дата-время производства больше текущей даты.", ELogStatus.Warning, false);
                return;
            }
            GlobalProduction();
        }

        private void GlobalProduction()
        {
            try
            {
                // The cast needs a selected object; if none is selected, the exception goes to the
                // catch below.
                int objectID = (int)this.cbData.SelectedValue;
                DataTable _DTOperations = null;
                PrintData dataP_ = new PrintData();
                MethodsOperations method = new MethodsOperations();
                method.GetDataTableOperations(ref _DTOperations);
                OperationData opData = new OperationData();
                opData.TypeOperation = (int)ECodeOperationType.Production;
                opData.Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == objectID);
                opData.CurrentDocDate = dtpStoreProduction.Value;
                opData.DocPrefix = opData.Object.DocPrefix;
                opData.Organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == opData.Object.OrganizationID);
                opData.CurrentDoc = Operations.MaxDocNumber(opData.Object.ID, opData.TypeOperation);
                opData.store = GoodStore.GetQuantities(dtpStoreProduction.Value, objectID);
                TeltaRexData.LoadGoods(opData.Object.PriceGroupID, opData.store);

                // Only negative stock is considered. For example, a recipe good with stock -3 at
                // the chosen date gets a production row of quantity 3. Goods that are not found or
                // are not recipes are skipped.
                foreach (GoodStore store in opData.store.Where(s => s.Quantity < 0))
                {
                    Good_v3 good = TeltaRexData.Goods.FirstOrDefault(g => g.ID == store.GoodID && g.TypeID == (int)EGoodType.Recipe);
                    if (good != null)
                    {
                        good.FillComponents();
                        Operation op = new Operation { Good = good, Quantity = Math.Abs(store.Quantity), PriceIn = good.PriceIn };
                        if (op.Quantity != 0)
                        {
                            method.AddRowProduction(opData, _DTOperations, op.Good, op, opData.CurrentDoc, dataP_, false);
                            dataP_.Operations.Add(op);
                            // The goods list keeps one entry per good ID, even when several
                            // operations share the same good.
                            if (dataP_.Goods.FirstOrDefault(g => g.ID == op.Good.ID) == null)
                            {
                                dataP_.Goods.Add(op.Good);
                            }
                        }
                    }
                }

                // If no recipe shortage was found, nothing is saved and the dialog stays open.
                if (dataP_.Operations.Count == 0)
                {
                    AppLogs.MessageLog(Lang.ПроизводствоНеТребуется, ELogStatus.Information, true);
                    return;
                }

                dataP_.opData.Add(opData);
                dataP_.Objects.Add(opData.Object);
                dataP_.Organizations.Add(opData.Organization);

                // All rows are saved in one call. Printing and the OK result happen only when the
                // save succeeds; otherwise the dialog stays open.
                if (!Operations.NewOperation(_DTOperations))
                {
                    AppLogs.MessageLog(Lang.НеУдалосьВыполнитьГлобальноеПроизводство, ELogStatus.Warning, true);
                    return;
                }

                PrintDocs(opData, dataP_);
                ApplicationLog.AddRecord(AppLogs.MessageLog(Lang.ВыполненоГлобальноеПроизводство, ELogStatus.Information, true), ELogStatus.Information, "TeltaRex Commerce");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing selection, is logged as critical and the dialog
                // stays open.
                AppLogs.MessageLog(ex, Lang.НеУдалосьВыполнитьГлобальноеПроизводство, ELogStatus.Critical, true, true);
            }
        }

        private void PrintDocs(OperationData opData, PrintData printData)
        {
            if (!chbPrintDoc.Checked)
            {
                return;
            }
            // The filter keeps documents for the production operation type whose ID is 0 or the
            // active user's ID.
            BindingSource DTPrintDocuments = new BindingSource
            {
                DataSource = PrintManager.GetPrintDocuments,
                Filter = string.Format("Opertype = {0} AND (ID = 0 OR ID = {1})",
                                    opData.TypeOperation,
                                    CurrentSettings_v2.ActiveUser.ID)
            };
            bool wbDialogShow = false;
            foreach (DataRowView row in DTPrintDocuments)
            {
                // Empty ActionType values are checked first so the int cast is not reached for
                // them. If any document has ActionType 2, a selection dialog is shown, and
                // cancelling it skips printing.
                if (!string.IsNullOrWhiteSpace(row["ActionType"].ToString()) && (int)row["ActionType"] == 2)
                {
                    wbDialogShow = true;
                    break;
                }
            }

            if (wbDialogShow)
            {
                using (FSelectPrintDocument fSelect = new FSelectPrintDocument(DTPrintDocuments))
                {
                    if (fSelect.ShowDialog() != DialogResult.OK) return;
                }
            }
            printData.IsExistServiceGoods = true;
            // This is always true here, because the method returned early when the box was
            // unchecked.
            printData.IsPrint = chbPrintDoc.Checked;
            Reporting.PreviewDocumens_v2(DTPrintDocuments, printData);
        }

        /// <summary>
        /// KeyPreview is on, so the form handles F9 and Escape even while a child control has
        /// focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F9)
            {
                btnOK_Click(this, EventArgs.Empty);
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
