/*
 * Shows a grid of documents with a check-box column, ticks every row on load, and hands back the
 * user's choice in one of two modes set by the constructor. Given a BindingSource, Apply narrows
 * that source's Filter to the GUIDs of ticked rows. Given a list, Apply appends the ticked GUIDs
 * to the caller's string list. The confirm button or F9 runs Apply and sets DialogResult to OK,
 * while the close button or Escape sets Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    public partial class FSelectPrintDocument : ThemeForm
    {
        /// <summary>
        /// Only one of bsPrintManager and ListDocuments is set per instance, and Apply picks its
        /// mode by testing ListDocuments for null.
        /// </summary>
        private BindingSource bsPrintManager;
        private List<PrintManager_v2> ListDocuments;
        private List<string> filter;
        public FSelectPrintDocument(BindingSource bsPrintManager)
        {
            this.bsPrintManager = bsPrintManager;
            InitializeComponent();
            dgvPrintDocument.DataSource = this.bsPrintManager;
        }

        /// <summary>
        /// The caller's filter list is stored as is, and Apply adds ticked GUIDs to that same list,
        /// so the caller sees them after the dialog closes.
        /// </summary>
        public FSelectPrintDocument(List<PrintManager_v2> ListDocuments, ref List<String> filter) 
        {
            this.filter = filter;
            this.ListDocuments = ListDocuments;
            InitializeComponent();
            dgvPrintDocument.DataSource = this.ListDocuments;
        }

        /// <summary>
        /// The grid generates columns from the data source. Only DocName and colPrint stay visible,
        /// and every row starts ticked.
        /// </summary>
        private void FAttributes_Load(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn col in dgvPrintDocument.Columns)
            {
                switch (col.Name)
                {
                    case "DocName":
                        col.HeaderText = Lang.Документ;
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        col.ReadOnly = true;
                        break;
                    case "colPrint":
                        col.HeaderText = Lang.Печать;
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                        break;
                    default:
                        col.Visible = false;
                        break;
                }
            }

            foreach (DataGridViewRow row in dgvPrintDocument.Rows)
            {
                row.Cells["colPrint"].Value = true;
            }
        }

        private void Apply()
        {

            if (this.ListDocuments == null)
            {
                string pks = string.Empty;
                foreach (DataGridViewRow row in dgvPrintDocument.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["colPrint"].Value))
                    {
                        pks = string.IsNullOrEmpty(pks)
                            ? string.Format("'{0}'", row.Cells["GUID"].Value.ToString())
                            : string.Format("{0}, '{1}'", pks, row.Cells["GUID"].Value.ToString());
                    }
                }

                // With rows 'a' and 'b' ticked, a filter "X" becomes "X AND GUID IN ('a', 'b')".
                // With none ticked, GUID is compared to a fixed literal instead.
                string filter = string.IsNullOrEmpty(pks)
                    ? string.Format(@"{0} AND GUID = 'DocsPrint'", bsPrintManager.Filter, pks)
                    : string.Format(@"{0} AND GUID IN ({1})", bsPrintManager.Filter, pks);
                bsPrintManager.Filter = filter;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                // GUIDs are appended in grid row order after any entries the list already holds.
                foreach (DataGridViewRow row in dgvPrintDocument.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["colPrint"].Value))
                    {
                        this.filter.Add(row.Cells["GUID"].Value.ToString());
                    }
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form sees F9 and Escape before the focused
            // control does.
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F9) { Apply(); }
            if (e.KeyCode == Keys.Escape) { DialogResult = System.Windows.Forms.DialogResult.Cancel; }
        }
    }
}
