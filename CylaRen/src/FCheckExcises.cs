/*
 * Shows marking-code records in a read-only grid whose columns are built in code, not by the
 * designer. The constructor takes the ChZMethods instance, builds the form and then the columns.
 * Each click of the request button clears that instance's resultList, calls GetExciseList and
 * binds resultList to the grid. The instance and its list are shared with the caller, so the clear
 * and reload change the caller's list too.
 */
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using System;
using System.Windows.Forms;

namespace CylaRen
{
    public partial class FCheckExcises : LormeVan.UI.Components.ThemeForm
    {
        /// <summary>
        /// Supplied by the caller and used by every request. The form only calls it; it never
        /// creates or disposes it.
        /// </summary>
        LormeVan.BusinesLogic.API.ChestnyZnak.ChZMethods methods;
        public FCheckExcises(ChZMethods methods)
        {
            this.methods = methods;
            InitializeComponent();
            // Must run after InitializeComponent, because mdgvExcises does not exist before that
            // call.
            CreateExcisesColumns();
        }

        #region Создание столбцов таблицы
        private void CreateExcisesColumns()
        {
            // Removes any columns already on the grid, so the grid ends with only the 42 columns
            // declared below.
            mdgvExcises.Columns.Clear(); 
            CreateDataGridColumn("Код товара", "sgtin", typeof(string), true);
            CreateDataGridColumn("Код идентификации", "cis", typeof(string), true);
            CreateDataGridColumn("Код идентификации без скобок", "cisWithoutBrackets", typeof(string), true);
            CreateDataGridColumn("Код товара GTIN", "gtin", typeof(string), true);
            CreateDataGridColumn("ИНН производителя", "producerInn", typeof(string), false);
            CreateDataGridColumn("Статус КИ", "_status", typeof(string), true);
            CreateDataGridColumn("Особое состояние КИ", "_statusExt", typeof(string), true);
            CreateDataGridColumn("Дата эмиссии", "emissionDate", typeof(string), true);
            CreateDataGridColumn("Дата нанесения", "applicationDate", typeof(string), false);
            CreateDataGridColumn("Дата производства", "productionDate", typeof(string), false);
            // This header text appears twice; the other copy is on the hidden expirationDate
            // column. The two columns stay apart because their names and bound properties differ.
            CreateDataGridColumn("Дата истечения срока годности", "expirationStorageDate", typeof(string), true);
            CreateDataGridColumn("Идентификатор условия хранения", "storageConditionId", typeof(string), true);
            CreateDataGridColumn("Признак последней страницы", "isLastPage", typeof(bool), false);
            CreateDataGridColumn("Тип упаковки", "generalPackageType", typeof(string), false);
            CreateDataGridColumn("ИНН владельца товара", "ownerInn", typeof(string), false);
            CreateDataGridColumn("4-значный код ТН ВЭД", "tnVed", typeof(string), false);
            CreateDataGridColumn("10-значный код ТН ВЭД", "tnVed10", typeof(string), false);
            CreateDataGridColumn("Тип эмиссии", "emissionType", typeof(string), false);
            CreateDataGridColumn("Товарная группа", "productGroup", typeof(string), true);
            CreateDataGridColumn("Признак наличия вложенных КИ", "haveChildren", typeof(bool), false);
            CreateDataGridColumn("КИ агрегата", "parent", typeof(string), false);
            CreateDataGridColumn("Причина выбытия", "eliminationReason", typeof(string), true);
            CreateDataGridColumn("Дата истечения срока годности", "expirationDate", typeof(string), false);
            CreateDataGridColumn("Идентификатор ВСД", "prVetDocument", typeof(string), false);
            CreateDataGridColumn("Максимальная цена розничной продажи", "mrp", typeof(int), true);
            CreateDataGridColumn("Дата ввода в оборот", "introducedDate", typeof(string), false);
            CreateDataGridColumn("Дата вывода из оборота", "receiptDate", typeof(string), false);
            CreateDataGridColumn("Тип отгрузки", "turnoverType", typeof(string), false);
            CreateDataGridColumn("Цвет товара", "color", typeof(string), false);
            CreateDataGridColumn("Размер товара", "productSize", typeof(string), false);
            CreateDataGridColumn("Страна производства", "country", typeof(string), true);
            CreateDataGridColumn("Фактическая принадлежность кода к серой зоне", "inGrayZone", typeof(bool), false);
            CreateDataGridColumn("Регистрационные данные контрагента – ЦЭМ", "serviceProviderId", typeof(string), false);
            CreateDataGridColumn("Тип сервиспровайдера", "serviceProviderType", typeof(string), false);
            CreateDataGridColumn("Вид возврата", "returnType", typeof(string), false);
            CreateDataGridColumn("Описание другой причины вывода из оборота", "eliminationReasonOther", typeof(string), false);
            CreateDataGridColumn("Идентификатор места осуществления деятельности", "modId", typeof(string), false);
            CreateDataGridColumn("Переменный вес продукта в граммах", "productWeight", typeof(int), false);
            CreateDataGridColumn("Код страны эмитента", "expirationCountryCode", typeof(int), false);
            CreateDataGridColumn("Код страны экспортера", "exportCountryCode", typeof(int), true);
            CreateDataGridColumn("Идентификатор заказа на эмиссию КИ в СУЗ", "orderId", typeof(string), false);
            CreateDataGridColumn("Дата фактической операции, осуществившей ввод в оборот", "operationIntroducedDate", typeof(string), false);
            // With auto-generation off, binding fills only the columns declared above, matched by
            // DataPropertyName. Properties of ResultExcises that have no column here get no extra
            // columns. It is set here so it is already off before the first DataSource assignment
            // on a click.
            mdgvExcises.AutoGenerateColumns = false;
        }
        #endregion

        private void btnExcisesInfo_Click(object sender, EventArgs e)
        {
            // Clears the old results first, so a repeated request does not add to the rows from
            // the previous one.
            methods.resultList.Clear();
            methods.GetExciseList();

            // Wrapping the list in a TeltaRexBindingList lets header clicks sort the rows.
            TeltaRexBindingList<ResultExcises> bindingList =
                new TeltaRexBindingList<ResultExcises>(methods.resultList);
            // Every click builds a new binding list over the same resultList object and puts it in
            // place of the grid's previous source.
            mdgvExcises.DataSource = bindingList;

            // Repaints the grid after its source is replaced.
            mdgvExcises.Refresh();
        }


        /// <summary>
        /// kbClose also has DialogResult Cancel, so a modal caller gets Cancel when this closes the
        /// form.
        /// </summary>
        private void kbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Name and DataPropertyName get the same string, so a column can be found by its property
        /// name, for example Columns["mrp"]. A hidden column still binds and keeps its values; it
        /// is only not shown.
        /// </summary>
        private void CreateDataGridColumn(string headerText, string dataPropertyName, Type type, bool isVisible = false)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = headerText;
            column.Name = dataPropertyName;
            column.DataPropertyName = dataPropertyName;
            // ValueType tells the grid the cell type, for example int for mrp or bool for
            // haveChildren, even though every column is a text-box column.
            column.ValueType = type;
            column.Visible = isVisible; 
            mdgvExcises.Columns.Add(column);
        }
    }
}
