/*
 * A dialog that creates or edits a Measure. The constructor copies its fields into the controls.
 * OK requires a name, trims the text fields and writes them back, then calls Add for a new measure
 * or Update for an existing one. The dialog closes with OK only when that call returns true.
 */
using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Создание и редактирование единицы измерения
    /// </summary>
    public partial class FMeasureEdit : ThemeForm
    {
        private readonly Measure measure;
        private readonly bool isNew;

        /// <summary>
        /// Новая единица измерения
        /// </summary>
        public FMeasureEdit() : this(new Measure(), TypesChanges.Создание)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="measure">Единица измерения</param>
        /// <param name="typeChange">Тип изменения</param>
        public FMeasureEdit(Measure measure, TypesChanges typeChange)
        {
            InitializeComponent();
            this.measure = measure;
            // Only the creation type counts as new, and this picks Add over Update when saving.
            isNew = typeChange == TypesChanges.Создание;
            tbName.Text = measure.Name;
            tbShortName.Text = measure.ShortName;
            nudCode.Value = measure.Code;
            tbCodeWorld.Text = measure.CodeWorld;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only name keeps the dialog open and moves focus to the name
            // field.
            if (string.IsNullOrWhiteSpace(tbName.Text))
            {
                tbName.Select();
                return;
            }
            measure.Name = tbName.Text.Trim();
            measure.ShortName = tbShortName.Text.Trim();
            // The cast to short holds because nudCode's Maximum is 32767.
            measure.Code = (short)nudCode.Value;
            measure.CodeWorld = tbCodeWorld.Text.Trim();

            // On failure the form stays open, but the measure already carries the edited values.
            if (!(isNew ? measure.Add() : measure.Update()))
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
