/*
 * Shows and saves a dictionary's search settings inside the same serialized record the dictionary
 * itself uses. The constructor builds the storage key and loads that record, or starts a new one.
 * It fills the checked list with bound grid columns and copies the saved flags and row count into
 * the controls. On OK the checked items are mapped back to column names, the flags are copied into
 * the same FormDictionary, and the whole record is saved. Closing with the close button saves
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI.Dictionaries
{
    /// <summary>
    /// Настройки поиска в справочнике (хранятся вместе с настройками справочника)
    /// </summary>
    public partial class FFilterOptions : ThemeForm
    {
        /// <summary>
        /// Ключ сохранённых настроек справочника
        /// </summary>
        private readonly string serName;
        /// <summary>
        /// Kept whole so that saving writes back every other setting stored under this key
        /// unchanged; only FormDictionary fields are touched here.
        /// </summary>
        private readonly SerializationData serData;
        /// <summary>
        /// Имена колонок по номеру в списке
        /// </summary>
        private readonly List<string> columnNames = new List<string>();

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="typeData">Справочник</param>
        /// <param name="columns">Колонки таблицы справочника</param>
        /// <param name="typeChange">Режим открытия справочника</param>
        public FFilterOptions(ECodeDataType typeData, DataGridViewColumnCollection columns, int typeChange)
        {
            InitializeComponent();
            // Тот же ключ, под которым справочник сохраняет свои настройки
            serName = typeChange != 5 ? string.Concat(nameof(FDictionary), typeData) : string.Concat(nameof(FDictionary), typeData, "_", (TypesChanges)5);
            // With nothing saved yet, a fresh record is used so the form opens with default
            // values.
            if (!Serializing_v2.Load(serName, out serData))
            {
                serData = new SerializationData { FormDictionary = new FormDictionary() };
            }
            FormDictionary options = serData.FormDictionary;

            // Only columns bound to a data property are offered; unbound columns never appear in
            // the list or in columnNames.
            foreach (DataGridViewColumn column in columns.Cast<DataGridViewColumn>().Where(c => !string.IsNullOrWhiteSpace(c.DataPropertyName)))
            {
                // The ID is the index the column name is about to take in columnNames. The third
                // bound column gets ID 2, so columnNames[2] maps it back on save.
                clbColumns.Items.Add(new ItemSimple(columnNames.Count, column.HeaderText), options.ColumnsForFilter.Contains(column.Name));
                columnNames.Add(column.Name);
            }
            clbColumns.DisplayMember = "Name";

            chbFindWithGroups.Checked = options.IsFindWithGroups;
            chbFindMultipleWords.Checked = options.IsFindMultipleWords;
            chbBarcodesContains.Checked = options.IsBarcodesContains;
            chbFindBarcodes.Checked = options.IsFindBarcodes;
            chbFindBarcodeAttributes.Checked = options.IsFindBarcodeAttributes;
            chbResetFilter.Checked = options.IsResetFilter;
            // Clamps the saved count into 0..1,000,000 so an out-of-range value cannot make the
            // control throw. A stored -5 shows 0; 2,000,000 shows 1,000,000.
            nudFindCount.Value = Math.Min(nudFindCount.Maximum, Math.Max(0, options.FindCount));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            FormDictionary options = serData.FormDictionary;
            // Replaces the saved list outright, so names of columns no longer in the grid are
            // dropped on this save.
            options.ColumnsForFilter = clbColumns.CheckedItems.Cast<ItemSimple>().Select(i => columnNames[i.ID]).ToList();
            options.IsFindWithGroups = chbFindWithGroups.Checked;
            options.IsFindMultipleWords = chbFindMultipleWords.Checked;
            options.IsBarcodesContains = chbBarcodesContains.Checked;
            options.IsFindBarcodes = chbFindBarcodes.Checked;
            options.IsFindBarcodeAttributes = chbFindBarcodeAttributes.Checked;
            options.IsResetFilter = chbResetFilter.Checked;
            options.FindCount = (int)nudFindCount.Value;
            Serializing_v2.Save(serName, serData);
            // Closes the modal form with OK, and only once saving has finished.
            DialogResult = DialogResult.OK;
        }
    }
}
