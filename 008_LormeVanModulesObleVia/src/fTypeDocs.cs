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
        }

        private void dgvPricesGroups_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DataRowView currentRowView = (DataRowView)bsTemp.Current;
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
            // used type. If Count is zero here, no type is in use and the check can stop.
            bsUsedTemp.Filter = null;

            if (bsUsedTemp.Count == 0)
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
        }

        private void dgvPricesGroups_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono the grid moves from a row being added to a new one without committing it, and cancels it on
            // the way: the row is committed as its cell's edit ends.
            bsTemp.EndEdit();
        }

        private void dgvPricesGroups_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataRowView currentRowView = (DataRowView)bsTemp.Current;
            if (currentRowView == null)
                return;

            if (!string.IsNullOrWhiteSpace(currentRowView["ID"].ToString()))
            {
                if ((int)currentRowView["ID"] == 1 || (int)currentRowView["ID"] == 2)
                {
                    // Marking the whole row read-only blocks editing of the two built-in types, 1
                    // and 2.
                    dgvData.Rows[bsTemp.Position].ReadOnly = true;
                }
            }
        }

        private void FPricesGroups_Load(object sender, EventArgs e)
        {
            dgvData.Columns[colID.Name].Visible = false;
        }
    }
}
