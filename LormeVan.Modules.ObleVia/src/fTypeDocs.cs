using System;
using System.Data;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.Modules.ObleVia
{
    public partial class fTypeDocs : ThemeForm
    {
        readonly BindingSource bsTemp = new BindingSource();
        readonly BindingSource bsUsedTemp = new BindingSource();

        public fTypeDocs()
        {
            InitializeComponent();

            bsTemp.DataSource = MethodsContracts.GetDocTypes();
            dgvData.DataSource = bsTemp;

            bsUsedTemp.DataSource = MethodsContracts.GetUsedDocTypes();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void Apply()
        {
            // The name still in the editor is taken, and the blank rows Mono's grid commits as its new row is entered
            // are left out of the changes saved.
            dgvData.EndEdit();
            foreach (DataRow blank in ((DataTable)bsTemp.DataSource).Select("Name IS NULL", "", DataViewRowState.Added))
                blank.AcceptChanges();
            MethodsContracts.ChangeTypes((DataTable)bsTemp.DataSource);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // KeyPreview lets the form see F9 and Esc even while the grid has focus.
            if (e.KeyCode == Keys.F9 && dgvData.CurrentRow != null)
            {
                this.Apply();
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
            // Mono's grid deletes the selected row on Delete without raising UserDeletingRow: the form checks it first.
            if (e.KeyCode == Keys.Delete && dgvData.CurrentRow != null && !dgvData.CurrentRow.IsNewRow
                && !dgvData.IsCurrentCellInEditMode)
            {
                var deleting = new DataGridViewRowCancelEventArgs(dgvData.CurrentRow);
                dgvPricesGroups_UserDeletingRow(dgvData, deleting);
                e.Handled = deleting.Cancel;
            }
        }

        private void dgvPricesGroups_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DataRowView currentRowView = (DataRowView)e.Row.DataBoundItem;
            if (currentRowView == null)
                return;

            // A new row that has not been saved yet has an empty ID, so the int cast is only
            // reached for stored rows.
            if (!string.IsNullOrWhiteSpace(currentRowView["ID"].ToString()))
            {
                if ((int) currentRowView["ID"] == 1 || (int) currentRowView["ID"] == 2)
                {
                    AppLogs.MessageLog("Данный тип документа удалить невозможно", ELogStatus.Critical, true);
                    e.Cancel = true;
                }
            }

            // Clear any filter left from an earlier delete attempt, so that Count reflects every
            // used type. If Count is zero here, no type is in use and the check can stop; a new
            // row without an ID is used by no document either.
            bsUsedTemp.Filter = null;

            if (bsUsedTemp.Count == 0 || string.IsNullOrWhiteSpace(currentRowView["ID"].ToString()))
                return;

            // Only the rows that use the ID being deleted remain visible, so any match means the
            // type is in use and the delete is cancelled.
            bsUsedTemp.Filter = $"DocType = {currentRowView["ID"]}";

            if (bsUsedTemp.Count == 0)
                return;

            AppLogs.MessageLog("Данный тип документа используется. Удаление невозможно", ELogStatus.Critical, true);
            e.Cancel = true;
        }

        private void dgvPricesGroups_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // An empty name rolls back the edit of the current row instead of keeping a blank
            // type.
            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                bsTemp.CancelEdit();
            // Under Mono the grid can take a row past the list for its new row (after the first type of an empty list):
            // the name typed there gets its item, which the grid already shows.
            else if (dgvData.Rows[e.RowIndex].DataBoundItem == null)
            {
                bsTemp.RaiseListChangedEvents = false;
                bsTemp.AddNew();
                bsTemp.RaiseListChangedEvents = true;
            }
        }

        private void dgvPricesGroups_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono the grid moves from a row being added to a new one without committing it, and cancels it on
            // the way: the row is committed as its cell's edit ends, without the list's second report of the row, which
            // Mono's grid would draw as a row past the list and take for its new row.
            bsTemp.RaiseListChangedEvents = false;
            bsTemp.EndEdit();
            bsTemp.RaiseListChangedEvents = true;
        }

        private void dgvPricesGroups_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataRowView currentRowView = (DataRowView)dgvData.Rows[e.RowIndex].DataBoundItem;
            if (currentRowView == null)
                return;

            if (!string.IsNullOrWhiteSpace(currentRowView["ID"].ToString()))
            {
                if ((int)currentRowView["ID"] == 1 || (int)currentRowView["ID"] == 2)
                {
                    // The two built-in types, 1 and 2, are not edited: the edit is refused as it begins (Mono's grid
                    // keeps the editor of a row made read-only as the editor shows).
                    e.Cancel = true;
                }
            }
        }

        private void FPricesGroups_Load(object sender, EventArgs e)
        {
            dgvData.Columns[colID.Name].Visible = false;
        }
    }
}
