using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.Components;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Список документов для выбора
    /// </summary>
    public partial class FDocuments : ThemeForm
    {
        /// <summary>
        /// Список нужно перечитать (документы изменились в другой форме)
        /// </summary>
        public bool isNeedRefresh;

        /// <summary>
        /// Объект (0 - все объекты)
        /// </summary>
        public int objectId;

        /// <summary>
        /// Тип операции (0 - все операции)
        /// </summary>
        public int typeOperation;

        /// <summary>
        /// Выбранный документ
        /// </summary>
        public Document selectedDocument;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="docOpen">Назначение списка</param>
        /// <param name="owner">Форма, из которой открыт список</param>
        public FDocuments(EDocOpen docOpen, Form owner = null)
        {
            InitializeComponent();
            Owner = owner;
            // Under Mono a grid bound to an empty BindingSource shows no values, so it is bound when the documents come.
            bsDocuments.DataSourceChanged += (s, e) => dgvDocuments.DataSource = bsDocuments;
            dtpStart.Value = DateTime.Today.AddMonths(-1);
            dtpEnd.Value = DateTime.Today;
        }

        private void FDocuments_Load(object sender, EventArgs e)
        {
            LoadDocuments();
        }

        private void FDocuments_Activated(object sender, EventArgs e)
        {
            if (isNeedRefresh)
            {
                LoadDocuments();
            }
        }

        private void LoadDocuments()
        {
            isNeedRefresh = false;
            Document.GetDocuments(out FilteredBindingList<Document> documents, dtpStart.Value, dtpEnd.Value, objectId, typeOperation);
            bsDocuments.DataSource = documents;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadDocuments();
        }

        private void dgvDocuments_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvDocuments.Columns[e.ColumnIndex] == colPartner && dgvDocuments.Rows[e.RowIndex].DataBoundItem is Document document)
            {
                e.Value = document.PartnerID == 0 ? string.Empty : document.Partner.DisplayName;
                e.FormattingApplied = true;
            }
        }

        private void dgvDocuments_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!(bsDocuments.Current is Document document))
            {
                return;
            }
            // Строки документа нужны вызывающим формам
            document.Get();
            selectedDocument = document;
            DialogResult = DialogResult.OK;
        }
    }
}
