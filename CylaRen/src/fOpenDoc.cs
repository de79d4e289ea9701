/*
 * Shows an incoming electronic document as a grid of goods lines, lets the user match each line to
 * a good in the database and fix barcodes, marking type and VAT, and then either turns the lines
 * into a draft purchase operation or rejects the document. A constructor stores the inputs, builds
 * the grid columns in code, binds listDoc to dgvGoods through bsGoods and restores saved menu and
 * column settings. SerializeDoc is public and nothing in the form calls it, so the caller runs it
 * before showing the form; it picks a reader by docType, and the reader fills listDoc, the
 * supplier labels and the header totals. Menu and grid handlers then edit the ViewDocModel rows in
 * place. btnApprove_Click reads those rows, plus supplier, selectedDocument, dateFromDoc and
 * orgDocINN/orgDocKPP, to save the partner and build the operation. It sets statusNew and
 * DialogResult for the caller, and FormClosed writes the settings back to a JSON file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI;
using LormeVan.UI.Components;
using LormeVan.UI.Controllers;
using Krypton.Toolkit;
using CylaRen.Models;
using CylaRen.Models.by_SchemsDoc;
using CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;
using Newtonsoft.Json;

namespace CylaRen
{
    public partial class fOpenDoc : Form
    {
        //Для работы с поставщиком
        private Partner_v3 supplier = new Partner_v3();

        /// <summary>
        /// Xml документ, УПД 1 версии
        /// </summary>
        private XmlDocument xml;

        /// <summary>
        /// Тип ЭДО документа, УПД 1 или 2 версии, т.д.
        /// </summary>
        private string docType;
        /// <summary>
        /// Внутренний номер документа ЭДО
        /// </summary>
        public int docNumberNew;
        /// <summary>
        /// Статус документа ЭДО
        /// </summary>
        private int StatusDoc;
        /// <summary>
        /// ID документа ЭДО
        /// </summary>
        private string DocID;
        /// <summary>
        /// Номер документа ЭДО
        /// </summary>
        private string DocNumber;
        /// <summary>
        /// Информация по документу Беларусь
        /// </summary>
        private string BelarusDoc;
        /// <summary>
        /// Флаг определения товаров по GTIN и штрихкоду
        /// </summary>
        private bool isSelectGoodEAN = true;
        /// <summary>
        /// Флаг игнорирования разных GTIN при считывании товара по GTIN
        /// </summary>
        private bool isIgnoreGTIN = true;
        /// <summary>
        /// Флаг использования входящего НДС из документа поставщика
        /// </summary>
        private bool isVATSupplier = true;
        /// <summary>
        /// Основная форма программы
        /// </summary>
        private Form mainForm;
        /// <summary>
        /// Флаг группировки товаров по GTIN
        /// </summary>
        private bool isGroupGTIN;
        /// <summary>
        /// Флаг сверки товаров по артикулу поставщика
        /// </summary>
        private bool isSelectFromArticle;
        /// <summary>
        /// Флаг сохраннения артикула поставщика в товар
        /// </summary>
        private bool isSaveArticle;
        /// <summary>
        /// Записи по товарам из документа
        /// </summary>
        private BindingSource bsGoods = new BindingSource();
        /// <summary>
        /// Лист с загруженными данными из видов
        /// </summary>
        private TeltaRexBindingList<ViewDocModel> listDoc = new TeltaRexBindingList<ViewDocModel>();
        /// <summary>
        /// Контекстное меню выбора видимых колонок
        /// </summary>
        private ContextMenuStrip cmsDgvColumnVisible = new ContextMenuStrip();
        /// <summary>
        /// Статус нового документа при закрытии формы
        /// </summary>
        public int statusNew = 1;
        /// <summary>
        /// Внешние настройки по загрузке документов
        /// </summary>
        EdoSetings edoset;
        //отобранный документ при выборе
        Document selectedDocument;
        /// <summary>
        /// Смещение номера при генерации весового штрихкода
        /// </summary>
        private int tmpBarcodeWeight;

        //Флаг отрисовки цветовых пометок строк таблицы товаров
        private bool isPaintRow = true;
        /// <summary>
        /// Дата документа из файла
        /// </summary>
        private string dateFromDoc = string.Empty;
        /// <summary>
        /// ИНН организации (покупателя) из документа
        /// </summary>
        private string orgDocINN = string.Empty;
        /// <summary>
        /// КПП организации (покупателя) из документа
        /// </summary>
        private string orgDocKPP = string.Empty;

        /// <summary>
        /// Cell styles owned by the form and filled in DgvGoods_Design. Each price column has its
        /// own style object, but dataGridViewCellStyle7 is given to both VAT columns, so changing
        /// it changes both.
        /// </summary>
        private DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        private DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        private DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        private DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        private DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
        private DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
        private DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
        private DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
        private DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
        private DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
        /// <summary>
        /// Grid columns are created here rather than in InitializeComponent and added to dgvGoods
        /// in DgvGoods_Design. Their Name values are the keys used by Columns["..."] lookups, by
        /// the column-visibility menu and by the saved JSON, so renaming one drops its saved
        /// visibility.
        /// </summary>
        private DataGridViewTextBoxColumn NumStr = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colId = new DataGridViewTextBoxColumn();
        /// <summary>
        /// Bound to boolFPType, which SerializeUPD sets from the mark type and GTIN;
        /// dgvGoods_CellContentClick flips it with a single click.
        /// </summary>
        private DataGridViewCheckBoxColumn colIsAkciz = new DataGridViewCheckBoxColumn();
        /// <summary>
        /// Bound to isEgaisSign0. It stays hidden until one of the EGAIS menu items shows it; rows
        /// ticked here are skipped when the purchase is built.
        /// </summary>
        private DataGridViewCheckBoxColumn isEgaisSign0 = new DataGridViewCheckBoxColumn();
        private DataGridViewTextBoxColumn colArticle = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colGoodType = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colCode = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colBarCode = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colDisplayName = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colMeasureMain = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colQuantity = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colRatio = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colPriceIn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colSumPriceInNDS = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colVATInValue = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colVATOutValue = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colPriceOut = new DataGridViewTextBoxColumn();
        /// <summary>
        /// This column and the next hold the prices from before editing; dgvGoods_RowPostPaint
        /// compares them with PriceOut and PriceIn to colour changed prices red.
        /// </summary>
        private DataGridViewTextBoxColumn colPriceOutNotEdit = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colPriceInNotEdit = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colMRC = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colOtherBarcodes = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colGTIN = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colBarcodeSupplier = new DataGridViewTextBoxColumn();
        /// <summary>
        /// Filled by tsmiGenerateWeightBarcode_Click for the current row and hidden by default.
        /// </summary>
        private DataGridViewTextBoxColumn colWeightBarcode = new DataGridViewTextBoxColumn();

        /// <summary>
        /// Constructor for a received document. It stores the raw XML or the Belarus JSON text
        /// together with type, status, ID and number, then builds and binds the grid. It does not
        /// parse the document; SerializeDoc does that later using docType, xml and BelarusDoc.
        /// </summary>
        public fOpenDoc(XmlDocument xml,  int docNumberNew, string docType, int StatusDoc, string DocID, string DocNumber, Form mainForm, string BelarusDoc = "", EdoSetings edoset = null)
        {
            // Клонируем настройки из внешней программы.
            // Глубокое клонирование необходимо слищком много внутри комическх связок, которые приводят к ошибкам
            this.edoset = edoset.GetDeepClone();

            // Kept for SerializeUPD, which reads xml.InnerXml; the Belarus readers use BelarusDoc
            // instead.
            this.xml = xml;
            this.docType = docType;
            this.docNumberNew = docNumberNew;
            this.StatusDoc = StatusDoc;
            // A null ID becomes empty, so the source path built in btnApprove_Click always has
            // three parts.
            this.DocID = DocID == null ? string.Empty : DocID;
            // May be null or blank; SerializeUPD then takes the number from the file itself.
            this.DocNumber = DocNumber;
            this.mainForm = mainForm;
            this.BelarusDoc = BelarusDoc;
            // Fills the shared goods cache for the EDO object's price group before the form is
            // built. btnSearhGoodForName_Click searches TeltaRexData.Goods by name, so the cache
            // has to be loaded first.
            TeltaRexData.LoadGoods(CurrentSettings_v2.EDOObject.PriceGroupID, null);
            InitializeComponent();
            
            // Must run after InitializeComponent, because it touches dgvGoods and
            // cmsSelectGoodType, which are created there. It must also run before the
            // Columns["colRatio"] lookup below, which would fail if the column did not exist yet.
            DgvGoods_Design();
            // Subscribed before binding, so the marks panel and lblNameFromDoc follow every move
            // of the current row, including the first one.
            bsGoods.CurrentItemChanged += BsGoods_CurrentItemChanged;
            // Set before DataSource so that only the hand-made columns appear; with
            // auto-generation every public property of ViewDocModel would get its own column.
            dgvGoods.AutoGenerateColumns = false;
            dgvMarksTTN.AutoGenerateColumns = false;
            // bsGoods wraps listDoc itself, so rows the readers add later to listDoc show up in
            // the grid without rebinding.
            bsGoods.DataSource = listDoc;
            dgvGoods.DataSource = bsGoods;
            

            // Overrides the ReadOnly and N0 settings that DgvGoods_Design gave colRatio: the ratio
            // becomes editable and shows three decimals, so 2.5 is displayed as 2.500.
            dgvGoods.Columns["colRatio"].ReadOnly = false;
            dgvGoods.Columns["colRatio"].DefaultCellStyle.Format = "N3";
            // Lets DgvGoods_CellEndEdit refresh the bindings after a ratio edit.
            dgvGoods.CellEndEdit += DgvGoods_CellEndEdit;
            
            // Runs after the columns exist, because it looks them up by the saved names and sets
            // the menu check states from the restored flags.
            Deserializing();
            // Gives the grid rows 1–2 while lblJoinDoc is hidden; kcmiIsEgaisJoinDocs_Click moves
            // it back to row 2 with span 1 when it shows the label.
            tlpMain.SetRow(dgvGoods, 1);
            tlpMain.SetRowSpan(dgvGoods, 2);
            lblJoinDoc.Visible = false;

            //Подкорректируем интерфейс формы для Беларуссии
            if (CurrentSettings_v2.Country == (int)COUNTRY.Беларусь)
            {
                tsmiBeer.Visible = false;
                tsmiDraftBeer.Visible = false;
                tsmiShoes.Visible = false;
                tsmiTabaco.Visible = false;
                kcmchbSaveArticleSupplier.Visible = false;
                kcmchbSelectFromArticleSupplier.Visible = false;
            }
        }

        /// <summary>
        /// Вызов формы редактирования документав при создании приходной накладной в программе
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="edoset"></param>
        public fOpenDoc(Form mainForm, EdoSetings edoset = null)
        {
            // Constructor for editing a purchase created inside the program. No docType is stored
            // here, so a later SerializeDoc call matches no case and returns true without loading
            // anything.
            this.edoset = edoset.GetDeepClone();;
            this.mainForm = mainForm;
            // The goods cache is loaded with price group 2 only when it is empty; an already
            // loaded cache, whatever its group, is kept.
            if (TeltaRexData.Goods.Count() == 0)
            {
                TeltaRexData.LoadGoods(2, null);
            }
            InitializeComponent();

            DgvGoods_Design();
            bsGoods.CurrentItemChanged += BsGoods_CurrentItemChanged;
            dgvGoods.AutoGenerateColumns = false;
            dgvMarksTTN.AutoGenerateColumns = false;
            bsGoods.DataSource = listDoc;
            dgvGoods.DataSource = bsGoods;


            dgvGoods.Columns["colRatio"].ReadOnly = false;
            dgvGoods.Columns["colRatio"].DefaultCellStyle.Format = "N3";
            dgvGoods.CellEndEdit += DgvGoods_CellEndEdit;

            // The same settings restore as in the other constructor, so both entry points share
            // one fOpenDoc.json file.
            Deserializing();
            // This mode does not offer the options menu or the name search, and the approve and
            // reject buttons are relabelled as save and cancel.
            kdbSettings.Visible = false;
            btnApprove.Text = "Сохранить";
            btnReject.Text = "Отмена";
            btnSearhGoodForName.Visible = false;
            
        }

        /// <summary>
        /// Builds dgvGoods' columns, styles and event handlers in code. It is called once from each
        /// constructor, right after InitializeComponent, so every handler here is attached exactly
        /// once per form.
        /// </summary>
        private void DgvGoods_Design()
        {
            //
            // dgvGoods
            //
            dgvGoods.AllowUserToAddRows = false;
            dgvGoods.AllowUserToDeleteRows = false;
            dgvGoods.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Wheat;
            // Every other row gets the Wheat background through the alternating style.
            dgvGoods.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // The order of this list fixes the starting column order. Serializing writes
            // DisplayIndex, width and colours, but Deserializing applies only Visible, so the
            // order comes from this list every time the form opens.
            dgvGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumStr,
            this.colId,
            this.colIsAkciz,this.isEgaisSign0,
            this.colGoodType,
            this.colArticle,
            this.colCode,
            this.colBarCode,
            this.colDisplayName,
            this.colMeasureMain,
            this.colQuantity,
            this.colRatio,
            this.colPriceIn,
            this.colSumPriceInNDS,
            this.colVATInValue,
            this.colVATOutValue,
            this.colPriceOut,
            this.colPriceOutNotEdit,
            this.colPriceInNotEdit,
            this.colMRC,
            this.colOtherBarcodes,
            this.colGTIN,
            this.colBarcodeSupplier,
            this.colWeightBarcode});
            this.dgvGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGoods.Location = new System.Drawing.Point(0, 53);
            this.dgvGoods.Margin = new System.Windows.Forms.Padding(0);
            // One current cell at a time. Several handlers act on bsGoods.Current or CurrentRow,
            // which is the single row the user is in.
            this.dgvGoods.MultiSelect = false;
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.RowHeadersVisible = false;
            this.dgvGoods.RowHeadersWidth = 51;
            this.dgvGoods.RowTemplate.Height = 24;
            this.dgvGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvGoods.Size = new System.Drawing.Size(1089, 562);
            this.dgvGoods.TabIndex = 24;
            // Single-click toggle for the excise checkbox column.
            this.dgvGoods.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvGoods_CellContentClick);
            // Double-click on the name column picks a good; double-click on the outgoing VAT
            // column picks a VAT group.
            this.dgvGoods.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGoods_CellDoubleClick);
            // An empty handler, so format or parse errors in bound cells are swallowed instead of
            // producing the default DataGridView error dialog.
            this.dgvGoods.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dgvGoods_DataError);

            // Colours the mark-type, price and MRC cells after each row is painted.
            this.dgvGoods.RowPostPaint += dgvGoods_RowPostPaint;
            // Right-click routing: column headers open the column menu, mark-type cells open the
            // type menu, everything else opens cmsGoodOption.
            this.dgvGoods.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvGoods_MouseDown);
            // 
            // NumStr
            // 
            this.NumStr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.NumStr.DataPropertyName = "NumStr";
            this.NumStr.HeaderText = "#";
            this.NumStr.MinimumWidth = 6;
            this.NumStr.Name = "NumStr";
            this.NumStr.ReadOnly = true;
            this.NumStr.Width = 46;
            // 
            // colId
            // 
            this.colId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colId.DataPropertyName = "Id";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colId.DefaultCellStyle = dataGridViewCellStyle2;
            this.colId.HeaderText = "ID";
            this.colId.MinimumWidth = 6;
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Width = 125;
            // 
            // colIsAkciz
            // 
            this.colIsAkciz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            // The property name must match ViewDocModel; SerializeUPD sets boolFPType when each
            // row is created.
            this.colIsAkciz.DataPropertyName = "boolFPType";
            this.colIsAkciz.HeaderText = "Подакциз";
            this.colIsAkciz.MinimumWidth = 6;
            this.colIsAkciz.Name = "colIsAkciz";
            this.colIsAkciz.ToolTipText = "Подакциз";
            this.colIsAkciz.Width = 78;
            // 
            // isEgaisSign0
            // 
            this.isEgaisSign0.DataPropertyName = "isEgaisSign0";
            this.isEgaisSign0.HeaderText = "Не учитывать количества";
            this.isEgaisSign0.MinimumWidth = 6;
            this.isEgaisSign0.Name = "isEgaisSign0";
            this.isEgaisSign0.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isEgaisSign0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.isEgaisSign0.Visible = false;
            this.isEgaisSign0.Width = 125;
            // 
            // colGoodType
            // 
            this.colGoodType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            // Gives this column its own right-click menu of mark types. The Opening handler,
            // subscribed right after it, moves the current row to the clicked one before an item's
            // click handler reads bsGoods.Current.
            this.colGoodType.ContextMenuStrip = this.cmsSelectGoodType;
            this.cmsSelectGoodType.Opening += new System.ComponentModel.CancelEventHandler(this.cmsSelectGoodType_Opening);
            this.colGoodType.DataPropertyName = "GoodType";
            this.colGoodType.HeaderText = "Тип маркировки";
            this.colGoodType.MinimumWidth = 6;
            this.colGoodType.Name = "colGoodType";
            // Read-only because the mark type changes only through the cmsSelectGoodType items,
            // which write both the row's settings and the good's property.
            this.colGoodType.ReadOnly = true;
            this.colGoodType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colGoodType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGoodType.Width = 110;
            // 
            // colArticle
            // 
            this.colArticle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colArticle.DataPropertyName = "Article";
            this.colArticle.HeaderText = "Артикул поставщика";
            this.colArticle.MinimumWidth = 6;
            this.colArticle.Name = "colArticle";
            this.colArticle.ReadOnly = true;
            this.colArticle.Width = 62;
            // 
            // colCode
            // 
            this.colCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colCode.DataPropertyName = "Code";
            this.colCode.HeaderText = "Код";
            this.colCode.MinimumWidth = 6;
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.Width = 62;
            // 
            // colBarCode
            // 
            this.colBarCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colBarCode.DataPropertyName = "Barcode";
            this.colBarCode.HeaderText = "Штрихкод";
            this.colBarCode.MinimumWidth = 6;
            this.colBarCode.Name = "colBarCode";
            this.colBarCode.Width = 102;
            // 
            // colDisplayName
            // 
            this.colDisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDisplayName.DataPropertyName = "DisplayName";
            this.colDisplayName.HeaderText = "Наименование";
            this.colDisplayName.MinimumWidth = 30;
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.ReadOnly = true;
            // 
            // colMeasureMain
            // 
            this.colMeasureMain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMeasureMain.DataPropertyName = "MeasureMain";
            this.colMeasureMain.HeaderText = "Ед. изм.";
            this.colMeasureMain.MinimumWidth = 6;
            this.colMeasureMain.Name = "colMeasureMain";
            this.colMeasureMain.ReadOnly = true;
            this.colMeasureMain.Width = 83;
            // 
            // colQuantity
            // 
            this.colQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            this.colQuantity.DefaultCellStyle = dataGridViewCellStyle3;
            this.colQuantity.HeaderText = "Кол-во";
            this.colQuantity.MinimumWidth = 6;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Width = 80;
            // 
            // colRatio
            // 
            this.colRatio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            // ReadOnly and N0 set here are overridden in the constructors, which make the ratio
            // editable with three decimals.
            this.colRatio.DataPropertyName = "Ratio";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "N0";
            this.colRatio.DefaultCellStyle = dataGridViewCellStyle4;
            this.colRatio.HeaderText = "Коэффициент";
            this.colRatio.MinimumWidth = 6;
            this.colRatio.Name = "colRatio";
            this.colRatio.ReadOnly = true;
            this.colRatio.Visible = false;
            this.colRatio.Width = 125;
            // 
            // colPriceIn
            // 
            this.colPriceIn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPriceIn.DataPropertyName = "PriceIn";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // C2 formats with the current culture's currency symbol and two decimals, so 12.5
            // shows as 12.50 with that symbol.
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = null;
            this.colPriceIn.DefaultCellStyle = dataGridViewCellStyle5;
            this.colPriceIn.HeaderText = "Прих. цена";
            this.colPriceIn.MinimumWidth = 6;
            this.colPriceIn.Name = "colPriceIn";
            this.colPriceIn.ReadOnly = true;
            this.colPriceIn.Width = 101;
            // 
            // colSumPriceInNDS
            // 
            this.colSumPriceInNDS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colSumPriceInNDS.DataPropertyName = "SumPriceInNDS";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = null;
            this.colSumPriceInNDS.DefaultCellStyle = dataGridViewCellStyle6;
            this.colSumPriceInNDS.HeaderText = "Сумма прих. с НДС";
            this.colSumPriceInNDS.MinimumWidth = 6;
            this.colSumPriceInNDS.Name = "colSumPriceInNDS";
            this.colSumPriceInNDS.ReadOnly = true;
            this.colSumPriceInNDS.Width = 118;
            // 
            // colVATInValue
            // 
            this.colVATInValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colVATInValue.DataPropertyName = "VATInValue";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colVATInValue.DefaultCellStyle = dataGridViewCellStyle7;
            this.colVATInValue.HeaderText = "Ставка НДС (Входящий)";
            this.colVATInValue.MinimumWidth = 6;
            this.colVATInValue.Name = "colVATInValue";
            this.colVATInValue.ReadOnly = true;
            this.colVATInValue.Visible = false;
            this.colVATInValue.Width = 125;
            // 
            // colVATOutValue
            // 
            this.colVATOutValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colVATOutValue.DataPropertyName = "VATOutValue";
            // dataGridViewCellStyle7 is the same object already given to colVATInValue, so both
            // VAT columns share one style.
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colVATOutValue.DefaultCellStyle = dataGridViewCellStyle7;
            this.colVATOutValue.HeaderText = "Ставка НДС (Исходящий)";
            this.colVATOutValue.MinimumWidth = 6;
            this.colVATOutValue.Name = "colVATOutValue";
            this.colVATOutValue.ReadOnly = true;
            this.colVATOutValue.Visible = false;
            this.colVATOutValue.Width = 125;
            // 
            // colPriceOut
            // 
            this.colPriceOut.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPriceOut.DataPropertyName = "PriceOut";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "C2";
            dataGridViewCellStyle8.NullValue = null;
            this.colPriceOut.DefaultCellStyle = dataGridViewCellStyle8;
            this.colPriceOut.HeaderText = "Прод. цена";
            this.colPriceOut.MinimumWidth = 6;
            this.colPriceOut.Name = "colPriceOut";
            this.colPriceOut.Width = 104;
            // 
            // colPriceOutNotEdit
            // 
            this.colPriceOutNotEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPriceOutNotEdit.DataPropertyName = "PriceOutNotEdit";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "C2";
            dataGridViewCellStyle9.NullValue = null;
            this.colPriceOutNotEdit.DefaultCellStyle = dataGridViewCellStyle9;
            this.colPriceOutNotEdit.HeaderText = "Продажная цена до изменения";
            this.colPriceOutNotEdit.MinimumWidth = 6;
            this.colPriceOutNotEdit.Name = "colPriceOutNotEdit";
            this.colPriceOutNotEdit.ReadOnly = true;
            this.colPriceOutNotEdit.Visible = false;
            this.colPriceOutNotEdit.Width = 125;
            // 
            // colPriceInNotEdit
            // 
            this.colPriceInNotEdit.DataPropertyName = "PriceInNotEdit";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "C2";
            dataGridViewCellStyle10.NullValue = null;
            this.colPriceInNotEdit.DefaultCellStyle = dataGridViewCellStyle10;
            this.colPriceInNotEdit.HeaderText = "Приходная цена до изменения";
            this.colPriceInNotEdit.MinimumWidth = 6;
            this.colPriceInNotEdit.Name = "colPriceInNotEdit";
            this.colPriceInNotEdit.ReadOnly = true;
            this.colPriceInNotEdit.Visible = false;
            this.colPriceInNotEdit.Width = 125;
            // 
            // colMRC
            // 
            this.colMRC.DataPropertyName = "MRC";
            this.colMRC.HeaderText = "МРЦ";
            this.colMRC.MinimumWidth = 6;
            this.colMRC.Name = "colMRC";
            this.colMRC.ReadOnly = true;
            this.colMRC.Visible = false;
            this.colMRC.Width = 125;
            // 
            // colOtherBarcodes
            // 
            this.colOtherBarcodes.DataPropertyName = "OtherBrcodes";
           
            this.colOtherBarcodes.HeaderText = "Доп. штрихкода";
            this.colOtherBarcodes.MinimumWidth = 6;
            this.colOtherBarcodes.Name = "colOtherBarcodes";
            this.colOtherBarcodes.ReadOnly = true;
            this.colOtherBarcodes.Visible = false;
            this.colOtherBarcodes.Width = 125;
            // 
            // colWeightBarcode
            // 
            this.colWeightBarcode.DataPropertyName = "WeightBarcode";
            this.colWeightBarcode.HeaderText = "Вес. штрихкод";
            this.colWeightBarcode.MinimumWidth = 6;
            this.colWeightBarcode.Name = "colWeightBarcode";
            this.colWeightBarcode.ReadOnly = true;
            this.colWeightBarcode.Visible = false;
            this.colWeightBarcode.Width = 125;
            // 
            // colGTIN
            // 
            this.colGTIN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colGTIN.DataPropertyName = "GTIN";
            this.colGTIN.HeaderText = "GTIN";
            this.colGTIN.MinimumWidth = 6;
            this.colGTIN.Name = "colGTIN";
            this.colGTIN.ReadOnly = true;
            this.colGTIN.Visible = false;
            this.colGTIN.Width = 125;
            // 
            // colBarcodeSupplier
            // 
            this.colBarcodeSupplier.DataPropertyName = "BarcodeSupplier";
            this.colBarcodeSupplier.HeaderText = "Штрихкод поставщика";
            this.colBarcodeSupplier.MinimumWidth = 6;
            this.colBarcodeSupplier.Name = "colBarcodeSupplier";
            this.colBarcodeSupplier.ReadOnly = true;
            this.colBarcodeSupplier.Visible = false;
            this.colBarcodeSupplier.Width = 125;
        }

        /// <summary>
        /// After a ratio edit, refreshes every bound row so the grid shows what the rows now hold,
        /// then puts the current cell back. Edits in any other column return at once.
        /// </summary>
        private void DgvGoods_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != dgvGoods.Columns["colRatio"].Index)
                return;
            // The column index is saved first, because the refresh below resets the list and
            // rebuilds the grid rows.
            int currentColumnIndex = e.ColumnIndex;

            // Обновление источника данных для синхронизации состояния DataGridView и BindingSource
            bsGoods.CurrencyManager.Refresh();

            // Привязка текущей ячейки к обновлённой строке
            dgvGoods.CurrentCell = dgvGoods.Rows[e.RowIndex].Cells[currentColumnIndex];
        }
        /// <summary>
        /// Сериализация формы
        /// </summary>
        private void Serializing()
        {
            // Saves the menu flags and the column layout to fOpenDoc.json in the serialization
            // folder. It is called from FormClosed, and any failure is only logged at Information
            // level, so the form still closes.
            try
            {
                // The flags are read from the menu items' Checked state, not from the fields, so
                // what the user ticked during the session is what gets saved.
                SerializationData Dt = new SerializationData()
                {
                    FormOpenDocEDO = new FormOpenDocEDO()
                    {
                        isSelectGoodEAN = kcmiSelectGoodEAN.Checked,
                        isIgnoreGTIN = kcmiIgnoreGTIN.Checked,
                        isVATSupplier = kcmchbVatSupplier.Checked,
                        isGroupGTIN = kcmchbGroupGTIN.Checked,
                        isSelectFromArticle = kcmchbSelectFromArticleSupplier.Checked,
                        isSaveArticle = kcmchbSaveArticleSupplier.Checked

                    }
                };

                // One entry per grid column. Colours are stored as ARGB integers, so an unset
                // style colour is stored as the ToArgb value of Color.Empty.
                Dt.FormOpenDocEDO.GridHeaderMenu = new List<DictMenu>();
                foreach (DataGridViewColumn dgvHeader in dgvGoods.Columns)
                {
                    DictMenu dictMenu = new DictMenu()
                    {
                        Name = dgvHeader.Name,
                        Checked = dgvHeader.Visible,
                        DisplayIndex = dgvHeader.DisplayIndex,
                        Width = dgvHeader.Width,
                        BackColor = dgvHeader.DefaultCellStyle.BackColor.ToArgb(),
                        FontColor = dgvHeader.DefaultCellStyle.ForeColor.ToArgb()
                    };
                    Dt.FormOpenDocEDO.GridHeaderMenu.Add(dictMenu);
                }
                // Indented Newtonsoft JSON, which Deserializing reads back into the same
                // SerializationData type.
                string output = JsonConvert.SerializeObject(Dt, Newtonsoft.Json.Formatting.Indented);
                // The path is plain string concatenation with the form's Name set in the designer,
                // fOpenDoc; no separator is added between folder and name.
                File.WriteAllText(Paths.GetPathSerialization+ Name + ".json", output);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка сериализации формы просмотра документа ЭДО.", ELogStatus.Information);
            }
        }

        /// <summary>
        /// Выполняем десериализацию настроек формы документов Формат таблици – удаляем или добавляем колонки
        /// Это позволит определить необходможимый нам набор поле в формте
        /// </summary>
        private void Deserializing()
        {
            // Restores saved flags and column visibility and syncs the menu items with them. When
            // the file is missing, the method returns before the sync, so the menus keep their
            // designer states and the fields keep their initial values.
            try
            {
                string FilePath = Paths.GetPathSerialization + Name + ".json";
                // No file means the first run: only designer defaults apply.
                if (!new FileInfo(FilePath).Exists) return;

                SerializationData Dt = JsonConvert.DeserializeObject<SerializationData>(File.ReadAllText(FilePath));
                // A file holding the JSON literal null deserialises to null and is ignored. A file
                // without FormOpenDocEDO throws on the next line and is only logged.
                if (Dt == null) return;
                isVATSupplier = Dt.FormOpenDocEDO.isVATSupplier;
                isGroupGTIN = Dt.FormOpenDocEDO.isGroupGTIN;
                isSelectFromArticle = Dt.FormOpenDocEDO.isSelectFromArticle;
                isSaveArticle = Dt.FormOpenDocEDO.isSaveArticle;
                // A saved list without GridHeaderMenu leaves every column as DgvGoods_Design set
                // it.
                if (Dt.FormOpenDocEDO.GridHeaderMenu != null)
                {
                    foreach (DictMenu subDt in Dt.FormOpenDocEDO.GridHeaderMenu)
                    {
                        // Saved names that no longer match a column in dgvGoods are skipped.
                        if (dgvGoods.Columns.Contains(subDt.Name))
                        {
                            dgvGoods.Columns[subDt.Name].Visible = subDt.Checked;
                        }
                    }
                }
                // Always hidden on load, whatever was saved; only the EGAIS menu items show this
                // column.
                dgvGoods.Columns["isEgaisSign0"].Visible = false;
                // isSelectGoodEAN and isIgnoreGTIN are never read from the file, so after a
                // successful load these two items are checked from the field initialisers, both
                // true.
                kcmiSelectGoodEAN.Checked = isSelectGoodEAN;
                // The GTIN-ignore option can only be used while barcode lookup is on;
                // kcmiSelectGoodEAN_Click keeps this rule when it toggles.
                kcmiIgnoreGTIN.Enabled = isSelectGoodEAN;
                kcmiIgnoreGTIN.Checked = isIgnoreGTIN;
                kcmchbVatSupplier.Checked = isVATSupplier;
                kcmchbGroupGTIN.Checked = isGroupGTIN;
                kcmchbSaveArticleSupplier.Checked = isSaveArticle;
                kcmchbSelectFromArticleSupplier.Checked = isSelectFromArticle;
               
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка десериализации формы ЭДО.", ELogStatus.Information);
            }
        }
        /// <summary>
        /// Keeps the marks panel and the name label in step with the current row.
        /// </summary>
        private void BsGoods_CurrentItemChanged(object sender, EventArgs e)
        {
            ViewDocModel CurDoc = (ViewDocModel)bsGoods.Current;
            // Null when the list is empty or has no current item.
            if (CurDoc == null) return;
            // While the panel is collapsed, its header can be clicked only for rows of marked
            // goods. When it is expanded it stays enabled so the user can still collapse it.
            if (krhgExcises.Collapsed)
            {
                krhgExcises.Enabled = CurDoc.isMarkingGoods;
            }
            
            // The marks list is rebuilt even when the panel is collapsed, so opening it later
            // shows the right row. A row without marks sets DataSource to null, which empties the
            // grid.
            dgvMarksTTN.DataSource = CurDoc.ListExcise?.Select(x => new h<string>(x)).ToList();
            // Shows the goods name as written in the source document, which can differ from the
            // DisplayName in the grid.
            lblNameFromDoc.Text = CurDoc.NameFromDoc;
        }

        /// <summary>
        /// Picks a reader by docType and returns whether it succeeded. Stub types log a notice and
        /// return false. A type matching no case, including a null docType, returns true with
        /// nothing loaded.
        /// </summary>
        public bool SerializeDoc()
        {
            try
            {
                switch (docType)
                {
                    case "ON_NSCHFDOPPR":
                    case "ON_NSCHFDOPPOK":
                    case "УПД":
                    case "УПД-ПОК":
                    // Document type codes of the EDO platform; they share the UPD reader with the
                    // XML type names above.
                    case "UTD": case "NEW_UTD": // типы документов Платформы ЭДО
                        return SerializeUPD();
                    case "УКД":
                    case "УКД-ПОК":
                    case "ON_KORSCHFDOPPR":
                    case "ON_NKORSCHFDOPPR":
                    case "ON_KORSCHFDOPPOK":
                    case "ON_NKORSCHFDOPPOK":
                    case "COR_UTD": case "NEW_COR_UTD":
                        return SerializeUKD();
                    case "DP_REZRUISP":
                    case "DP_REZRUZAK":
                        return SerializeAkt();
                    case "ON_SCHET":
                        return SerializeSchet();
                    case "DP_TOVTORGPOKCHET":
                    case "DP_TOVTORGPR":
                        return SerializeNakl();
                    // These two types go to the same reader as the previous pair.
                    case "DP_PRIRASXDOP":
                    case "DP_PRIRASXPRIN":
                        return SerializeNakl();
                    case "EINVOICE":
                        return SerializeBelarus_Einvoice();
                    case "EWAYBILL":
                        return SerializeBelarus_EWaybill();
                }
                return true;
            }
            catch (Exception ex)
            {
                // The readers catch their own errors; this catch handles anything thrown outside
                // them, and still reports false.
                AppLogs.MessageLog(ex, "", ELogStatus.Information);
                return false;
            }

        }

        /// <summary>
        /// Функция при редактировании числового поля позволяет вводить допустимые символы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvCurrent_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)        {            
            // Attached once from fOpenDoc_Load. For numeric columns it hooks CheckKey to the
            // editing text box. ValueType comes from the bound property's type, so only decimal
            // and double properties get the key filter.
            var dgv = (DataGridView)sender;
            int currentColumnIndex = dgv.CurrentCell.ColumnIndex;
            if (dgv.Columns[currentColumnIndex].ValueType == typeof(decimal) || dgv.Columns[currentColumnIndex].ValueType == typeof(double))
            {
                e.Control.KeyPress += CheckKey;
            }
        }
        /// <summary>
        /// Runs after the reader has filled listDoc. When EDOMarkProductionType equals 999 it
        /// offers a mark check first. Every path attaches dgvCurrent_EditingControlShowing exactly
        /// once: the two early returns attach it themselves, and the normal path attaches it at the
        /// end.
        /// </summary>
        void fOpenDoc_Load(object sender, EventArgs e)
        {
            List<string> spisMarks = new List<string>();
            if (CurrentSettings_v2.EDOMarkProductionType == 999)
            {
                // Answering No skips the check but still installs the key filter before leaving.
                if (MessageBox.Show("Запустить проверку марок?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    dgvGoods.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvCurrent_EditingControlShowing);
                    return;
                }
                // bsGoods enumerates listDoc, so this collects the marks from all rows read by
                // SerializeDoc.
                foreach (ViewDocModel todo in bsGoods)
                {
                    if (todo.ListExcise != null && todo.ListExcise.Any())
                    {
                        spisMarks.AddRange(todo.ListExcise);
                    }
                }

                // A document without marks only gets an information message; no check dialog
                // opens.
                if (!spisMarks.Any())
                {
                    dgvGoods.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvCurrent_EditingControlShowing);
                    AppLogs.ShowInfo("Документ не содержит марок для проверки.");
                    return;
                }
                // The dialog gets listDoc itself, so whatever it changes on the rows is visible in
                // this grid afterwards.
                FGetEexcisesInfo fCheckCodesEgais = new FGetEexcisesInfo(listDoc);
                fCheckCodesEgais.ShowDialog(this);
            }
            dgvGoods.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvCurrent_EditingControlShowing);
        }

        /// <summary>
        /// Ограничение на ввод значений в ячейки количества и цены товара
        /// </summary>
        /// <param name="sender">источник события</param>
        /// <param name="e">параметры события</param>
        private void CheckKey(object sender, KeyPressEventArgs e)
        {
            // Filters keys while a decimal or double cell is being edited. Both '.' and ',' are
            // turned into the first character of CurrentSettings_v2.Separator; otherwise only
            // digits and control keys such as Backspace get through.
            DataGridViewTextBoxEditingControl textBox = (DataGridViewTextBoxEditingControl)sender;
            if ((dgvGoods.Columns[dgvGoods.CurrentCell.ColumnIndex].ValueType == typeof(double)
                || dgvGoods.Columns[dgvGoods.CurrentCell.ColumnIndex].ValueType == typeof(decimal))
            )
            {
                if (textBox != null)
                {

                    // Either decimal key gives the configured separator: with Separator "," typing
                    // 1 . 5 gives "1,5". More than one separator in a value is not blocked here.
                    if (e.KeyChar == '.' || e.KeyChar == ',')
                    {
                        e.KeyChar = CurrentSettings_v2.Separator[0];
                        e.Handled = false;
                        return;
                    }
                }

                // A minus sign, a space or a letter is rejected, so negative values cannot be
                // typed in these cells.
                e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
            }
        }

        /// <summary>
        /// The menu item's Name is the column Name, as set in DgvColumnVisible, so the click flips
        /// that column's visibility.
        /// </summary>
        private void subItemDgvColunVisible_Click(object sender, EventArgs e)
        {
            if (dgvGoods.Columns[((ToolStripMenuItem)sender).Name].Visible == false)
            {
                dgvGoods.Columns[((ToolStripMenuItem)sender).Name].Visible = true;
            }
            else
            {
                dgvGoods.Columns[((ToolStripMenuItem)sender).Name].Visible = false;
            }
        }

        /// <summary>
        /// Each item's check mark is set from the current visibility of the column with the same
        /// Name.
        /// </summary>
        private void subItemDgvColunVisible_Opening(object sender, CancelEventArgs e)
        {
            foreach (ToolStripMenuItem subItem in cmsDgvColumnVisible.Items)
            {
                subItem.Checked = dgvGoods.Columns[subItem.Name].Visible;
            }
        }
        /// <summary>
        /// Загрузка и отображение для документа формат ТОРГ-2 (В настоящее время не обрабатывается)
        /// </summary>
        /// <returns></returns>
        private bool SerializeTorg2()
        {
            // Logs that this document type is not supported and returns false, which SerializeDoc
            // passes on to its caller.
            AppLogs.MessageLog("В настоящее время документы данного типа не поддерживаются", ELogStatus.Information);
            return false;
        }

        private bool SerializeUKD()
        {
            // The same not-supported notice and false result, used for the correction document
            // types.
            AppLogs.MessageLog("В настоящее время документы данного типа не поддерживаются", ELogStatus.Information);
            return false;
        }

        private bool SerializeNakl()
        {

            AppLogs.MessageLog("В настоящее время документы данного типа не поддерживаются", ELogStatus.Information);
            return false;
        }


        private bool SerializeSchet()
        {
            AppLogs.MessageLog("В настоящее время документы данного типа не поддерживаются", ELogStatus.Information);
            return false;
        }

        private bool SerializeAkt()
        {
            AppLogs.MessageLog("В настоящее время документы данного типа не поддерживаются", ELogStatus.Information);
            return false;
        }


        /// <summary>
        /// Чтение формата УПД
        /// </summary>
        /// <returns></returns>
        private bool SerializeUPD()
        {
            // Reads the UPD XML into the Файл model and fills the header labels, the supplier
            // labels, the totals and one ViewDocModel per goods line. It returns false on any
            // exception; rows already added before the failure stay in listDoc.
            string tempStr = xml.InnerXml;
            try
            {
                // Deserialises the whole XML text into Файл; a document that does not fit the
                // schema classes throws and ends in the catch below.
                Файл deserializeFromXml = Serializing_v2.DeserializeFromXmlString<Файл>(tempStr);
                // A number passed by the caller wins. Otherwise НомерСчФ is used, and if that is
                // blank too, НомерДок: a caller number "" and НомерСчФ "A-15" give "A-15".
                if (string.IsNullOrWhiteSpace(DocNumber))
                {
                    DocNumber = string.IsNullOrWhiteSpace(deserializeFromXml.Документ.СвСчФакт.НомерСчФ) ? string.Empty : deserializeFromXml.Документ.СвСчФакт.НомерСчФ;
                    if (string.IsNullOrWhiteSpace(DocNumber))
                    {
                        DocNumber = string.IsNullOrWhiteSpace(deserializeFromXml.Документ.СвСчФакт.НомерДок) ? string.Empty : deserializeFromXml.Документ.СвСчФакт.НомерДок;
                    }
                }

                
                // The date is kept as raw text. btnApprove_Click parses it with DateTime.TryParse,
                // and kcmiCreateFileExcises_Click converts the label text that this line sets.
                dateFromDoc= string.IsNullOrWhiteSpace(deserializeFromXml.Документ.СвСчФакт.ДатаДок)?string.Empty: deserializeFromXml.Документ.СвСчФакт.ДатаДок;
                bshgDateDoc.ExtraText = dateFromDoc;

                // Resolves to the Файл overload because of the argument's static type. The
                // supplier field is replaced through out, so any earlier partner object is
                // dropped.
                GetSupplier(deserializeFromXml, out supplier);
                // Besides returning the text for the label, GetOrganization stores orgDocINN and
                // orgDocKPP for the organisation override in btnApprove_Click.
                bshgOrganizationDoc.ExtraText = GetOrganization(deserializeFromXml);
                  

                // Загружаем данные по товарам в таблицу
                foreach (ФайлДокументТаблСчФактСведТов item in deserializeFromXml.Документ.ТаблСчФакт.СведТов)
                {
                        // Each row gets its own deep copy of edoset, so tsmiSelectType_click can
                        // change one row's TypeMark and isGoodTypeMarking without touching other
                        // rows or the form's copy.
                        ViewDocModel pos = new ViewDocModel()
                        {
                            ON_NSCHFDOPPR_SvedTov = item,
                            isIgnoreGtin = isIgnoreGTIN,
                            isSelectGoodEAN = isSelectGoodEAN,
                            edoset=edoset.GetDeepClone()//Передаем внешние настройки документа
                        };
                        //Выбераем информацию по товару с учетом поставщика и автоматической маркировки
                        pos.GeRow(isSelectFromArticle);
                        // Runs after GeRow, on the row GeRow has just filled.
                        pos.ApplyAutoGoodType();
                        //Ставим галку Акциз
                        pos.boolFPType = (edoset.TypeMark == 5 || edoset.TypeMark == 111) && !string.IsNullOrWhiteSpace(pos.GTIN);
                        // Inserting at Count appends, so rows keep the order of the document.
                        listDoc.Insert(listDoc.Count, pos);
                }

                lblSupplTxt.Text = supplier.DisplayName;
                lblSuppINNTxt.Text = supplier.IdentityNumber;
                lblSuppKPPTxt.Text = supplier.TaxNumber;
                lblSupplAddressTxt.Text = supplier.Address;

                // Total with tax, formatted with the current culture's currency style.
                bshgSumDoc.ExtraText = String.Format("{0:C2}", deserializeFromXml.Документ.ТаблСчФакт.ВсегоОпл.СтТовУчНалВсего);
                // The tax total is a choice item: either the no-VAT marker type, shown as "Без
                // НДС", or a decimal amount. Any other type leaves the label empty.
                object NDScount = deserializeFromXml.Документ.ТаблСчФакт.ВсегоОпл.СумНалВсего.Item;
                string NDS = string.Empty;
                if (NDScount is СумНДСТипБезНДС)
                {
                    NDS = "Без НДС";
                }
                else
                {
                    if (NDScount is decimal count)
                        NDS = String.Format("{0:C2}", deserializeFromXml.Документ.ТаблСчФакт.ВсегоОпл.СумНалВсего.Item);
                }


                bshgSumVAT.ExtraText = NDS;
                // The item count is the number of rows; the goods count is the sum of Quantity, so
                // rows with 2, 1.5 and 4 give 7.5.
                bshgRowCount.ExtraText = listDoc.Count.ToString();
                bshgGoodCount.ExtraText = listDoc.Sum(x => x.Quantity).ToString();
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Information);
                return false;
            }
        }
        /// <summary>
        /// Чтение формата EINVOICE Беларусь
        /// </summary>
        /// <returns></returns>
        private bool SerializeBelarus_Einvoice()
        {
            try
            {
                // Reads a Belarus EINVOICE from the BelarusDoc JSON text. Rows get only
                // einvoiceItem and use GeRow(false), so supplier-article lookup is never used. The
                // options menu and the name search are hidden for this type.
                Belarus_Doc_EINVOICE deserializeFromXml = JsonConvert.DeserializeObject<Belarus_Doc_EINVOICE>(BelarusDoc);
                // The argument is not a Файл, so this call resolves to the dynamic overload, which
                // tells the two Belarus types apart at run time.
                GetSupplier(deserializeFromXml, out supplier);

                // Загружаем данные по товарам в таблицу
                foreach (EinvoiceItemList item in deserializeFromXml.einvoiceItemList)
                {
                    ViewDocModel pos = new ViewDocModel()
                    {
                        einvoiceItem = item                       
                    };
                    //Выбераем информацию по товару с учетом поставщика и автоматической маркировки
                    pos.GeRow(false);
                    listDoc.Insert(listDoc.Count, pos);
                }
                kdbSettings.Visible = false;
                btnSearhGoodForName.Visible = false;

                lblSupplTxt.Text = supplier.DisplayName;
                lblSuppINNTxt.Text = supplier.IdentityNumber;
                lblSuppKPPTxt.Text = supplier.TaxNumber;
                lblSupplAddressTxt.Text = supplier.Address;
                // Both totals come straight from the document; unlike SerializeUPD, there is no
                // separate no-VAT case.
                bshgSumDoc.ExtraText = String.Format("{0:C2}", deserializeFromXml.totalAmountWithVat);
                bshgSumVAT.ExtraText = String.Format("{0:C2}", deserializeFromXml.totalAmountVat);
                bshgRowCount.ExtraText = listDoc.Count.ToString();
                bshgGoodCount.ExtraText = listDoc.Sum(x => x.Quantity).ToString();
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Information);
                return false;
            }
        }
        /// <summary>
        /// Чтение формата EWAYBILL Беларусь
        /// </summary>
        /// <returns></returns>
        private bool SerializeBelarus_EWaybill()
        {
            try
            {
                // Same flow as the EINVOICE reader, but for EWAYBILL; here the options menu and
                // the name search stay visible.
                Belarus_Doc_EWAYBILL deserializeFromXml = JsonConvert.DeserializeObject<Belarus_Doc_EWAYBILL>(BelarusDoc);
                GetSupplier(deserializeFromXml, out supplier);

                // Загружаем данные по товарам в таблицу
                foreach (MsgEwaybillProductList item in deserializeFromXml.msgEwaybillProductList)
                {
                    ViewDocModel pos = new ViewDocModel()
                    {
                        msgEwaybillProduct = item                        
                    };
                    //Выбераем информацию по товару с учетом поставщика и автоматической маркировки
                    pos.GeRow(false);
                    listDoc.Insert(listDoc.Count, pos);
                }
               
                lblSupplTxt.Text = supplier.DisplayName;
                lblSuppINNTxt.Text = supplier.IdentityNumber;
                lblSuppKPPTxt.Text = supplier.TaxNumber;
                lblSupplAddressTxt.Text = supplier.Address;
                bshgSumDoc.ExtraText = String.Format("{0:C2}", deserializeFromXml.totalAmountWithVat);
                bshgSumVAT.ExtraText = String.Format("{0:C2}", deserializeFromXml.totalAmountVat);
                bshgRowCount.ExtraText = listDoc.Count.ToString();
                bshgGoodCount.ExtraText = listDoc.Sum(x => x.Quantity).ToString();
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Information);
                return false;
            }
        }
        /// <summary>
        /// Получение информации о поставщике формат УПД
        /// </summary>
        /// <param name="ON_NSCHFDOPPRФайл"></param>
        /// <param name="supplier"></param>
        private void GetSupplier(Файл ON_NSCHFDOPPRФайл, out Partner_v3 supplier)
        {
            // Fills supplier from the first seller of the UPD. A partner already in the cache is
            // reused, matched by INN and KPP for a legal entity or by INN alone for an individual
            // entrepreneur; otherwise a new partner is built from the file. The address is written
            // only for a partner not in the cache, that is, one whose ID is 0.
            УчастникТип ON_SubMajor = ON_NSCHFDOPPRФайл.Документ.СвСчФакт.СвПрод[0];
            // Loads the partners cache once if it is null or empty, because the lookups below read
            // TeltaRexData.Partners.
            if (TeltaRexData.Partners == null || TeltaRexData.Partners.Count() == 0)
            {
                Partner_v3.GetAll();
            }
            // Starts from a fresh partner, so every path leaves supplier non-null even when no
            // branch below applies.
            supplier = new Partner_v3();

            // Проверяем на что указывает ИдСв тс типа УчастникТипИдСвСвЮЛУч или УчастникТипИдСвСвИП
            if (ON_SubMajor.ИдСв.Item is УчастникТипИдСвСвЮЛУч)
            {
                //Юридическое лицо 
                УчастникТипИдСвСвЮЛУч TypeOrgUL = ON_SubMajor.ИдСв.Item as УчастникТипИдСвСвЮЛУч;
                if (TypeOrgUL != null)
                {
                    //Ищем организацию в базе
                    Partner_v3 fSpr = TeltaRexData.Partners.FirstOrDefault(x => x.IdentityNumber == TypeOrgUL.ИННЮЛ && x.TaxNumber == TypeOrgUL.КПП);
                    // The cached object itself is used, so setting TypeID below and Update in
                    // btnApprove_Click act on that cached partner.
                    if (fSpr != null)
                    { //если организация есть в базе, то берем её
                        supplier = fSpr;
                    }
                    else
                    {
                        //иначе загружаем из файла
                        supplier.IdentityNumber = TypeOrgUL.ИННЮЛ;
                        supplier.TaxNumber = TypeOrgUL.КПП;
                        supplier.DisplayName = TypeOrgUL.НаимОрг;
                        supplier.PrintName = TypeOrgUL.НаимОрг;
                    }

                    // Applied both to a partner found in the cache and to a new one.
                    supplier.TypeID = 2;//поставщик
                }

                АдрРФТип TypeAdresRF = ON_SubMajor.Адрес?.Item as АдрРФТип;
                // A Russian structured address is joined into one string, e.g. "Индекс: 123456,
                // Код региона: 77, Район: , …". Parts that are missing become empty text between
                // the labels.
                if (TypeAdresRF != null)
                {
                    // ID 0 means the partner came from the file, so a database partner keeps its
                    // own stored address.
                    if (supplier.ID == 0)
                    {
                        supplier.Address = "Индекс: " + TypeAdresRF.Индекс + ", Код региона: " + TypeAdresRF.КодРегион + ", Район: " + TypeAdresRF.Район + ", Город: " + TypeAdresRF.Город + ", Улица: " + TypeAdresRF.Улица + ", Дом: " + TypeAdresRF.Дом + ", Корпус: " + TypeAdresRF.Корпус;
                    }
                }
                // The free-text address form replaces the address only for a new partner; the
                // return then just ends the method.
                if (ON_SubMajor.Адрес?.Item is АдрИнфТип)
                {
                    АдрИнфТип TypeAdrInf = ON_SubMajor.Адрес?.Item as АдрИнфТип;
                    if (TypeAdrInf != null && supplier.ID == 0)
                    {
                        supplier.Address = TypeAdrInf.АдрТекст;
                        return; 
                    }
                }
            }
            else if (ON_SubMajor.ИдСв.Item is УчастникТипИдСвСвИП)
            {
                //Индивидуальный предприниматель
                УчастникТипИдСвСвИП TypeOrgIP = ON_SubMajor.ИдСв.Item as УчастникТипИдСвСвИП;
                if (TypeOrgIP != null)
                {
                    //Ищем организацию в базе
                    Partner_v3 fSpr = TeltaRexData.Partners.FirstOrDefault(x => x.IdentityNumber == TypeOrgIP.ИННФЛ);
                    if (fSpr != null)
                    { //если организация есть в базе, то берем её
                        supplier = fSpr;
                    }
                    else
                    {
                        //иначе загружаем из файла
                        supplier.IdentityNumber = TypeOrgIP.ИННФЛ;
                        // Name built as surname, first name and patronymic joined by spaces; a
                        // missing patronymic leaves a trailing space.
                        supplier.DisplayName = TypeOrgIP.ФИО.Фамилия + " " + TypeOrgIP.ФИО.Имя + " " + TypeOrgIP.ФИО.Отчество;
                        supplier.PrintName = TypeOrgIP.ФИО.Фамилия + " " + TypeOrgIP.ФИО.Имя + " " + TypeOrgIP.ФИО.Отчество;

                    }

                    // Both KPP labels are hidden, since an entrepreneur has no KPP here.
                    lblSuppKPPTxt.Visible = false;
                    lblSuppKPP.Visible = false;
                }
                // For an entrepreneur only the free-text address form is read, and again only for
                // a partner not in the cache.
                АдрИнфТип TypeAdrInf = ON_SubMajor.Адрес?.Item as АдрИнфТип;
                if (TypeAdrInf != null)
                {
                    if (supplier.ID == 0)
                    {
                        supplier.Address = TypeAdrInf.АдрТекст;
                    }
                }
            }


        }

        
        /// <summary>
        /// Получение информации о организации (покупателе)
        /// </summary>
        /// <param name="ON_NSCHFDOPPRФайл"></param>
        /// <returns></returns>
        private string GetOrganization(Файл ON_NSCHFDOPPRФайл)
        {
            // Reads the first buyer of the UPD. It sets orgDocINN (and orgDocKPP for a legal
            // entity) for the organisation override in btnApprove_Click, and returns the text
            // shown in bshgOrganizationDoc.
            УчастникТип ON_SubMinor = ON_NSCHFDOPPRФайл.Документ.СвСчФакт.СвПокуп[0];
            if (ON_SubMinor.ИдСв.Item is УчастникТипИдСвСвЮЛУч)
            {
                УчастникТипИдСвСвЮЛУч TypeOrgUL =
                    ON_SubMinor.ИдСв.Item as УчастникТипИдСвСвЮЛУч;
                if (TypeOrgUL != null)
                {
                    orgDocINN = TypeOrgUL.ИННЮЛ;
                    orgDocKPP = TypeOrgUL.КПП;
                    // For example an organisation name followed by "(ИНН 7700000000 КПП
                    // 770001001)".
                    return TypeOrgUL.НаимОрг + " (ИНН " + TypeOrgUL.ИННЮЛ + " КПП " + TypeOrgUL.КПП + ")";
                }
            }
            else if (ON_SubMinor.ИдСв.Item is УчастникТипИдСвСвИП)
            {
                УчастникТипИдСвСвИП TypeOrgIP =
                    ON_SubMinor.ИдСв.Item as УчастникТипИдСвСвИП;
                if (TypeOrgIP != null)
                {
                    // orgDocKPP keeps its previous value here, so btnApprove_Click then matches
                    // the buyer on INN together with that KPP value.
                    orgDocINN = TypeOrgIP.ИННФЛ;
                    return TypeOrgIP.ФИО.Фамилия + " " + TypeOrgIP.ФИО.Имя + " " + TypeOrgIP.ФИО.Отчество + " (ИНН " + TypeOrgIP.ИННФЛ + ")";
                }
            }

            // Neither buyer type: the label becomes empty and orgDocINN stays as it was, so the
            // organisation override has nothing to match.
            return string.Empty;
        }

        /// <summary>
        /// Получение информации о поставщике формат EINVOICE и EWAYBILL
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="supplier"></param>
        private void GetSupplier(dynamic doc, out Partner_v3 supplier)
        {
            // Fills supplier from a Belarus document. ns to ns4 hold UNP, name, GLN, phone and
            // address. A cached partner with the same GLN (UniqueCode) and UNP (IdentityNumber) is
            // reused; otherwise a new partner with ID 0 is built, which btnApprove_Click then adds
            // to the database.
            supplier = new Partner_v3();
            string ns = String.Empty;
            string ns1 = String.Empty;
            string ns2 = String.Empty;
            string ns3 = String.Empty;
            string ns4 = String.Empty;

            // Loads the partners cache once if it is null or empty, before the lookup below.
            if (TeltaRexData.Partners == null || TeltaRexData.Partners.Count() == 0)
            {
                Partner_v3.GetAll();
            }

            if (doc is Belarus_Doc_EINVOICE)
            {
                // doc is dynamic, so this member access and its conversion to Supplier are
                // resolved at run time.
                Supplier supplierData = doc.supplier;
                // An EINVOICE without a supplier section leaves the new empty partner and skips
                // the lookup.
                if (supplierData == null) return;
                ns = supplierData.unp;
                ns1 = supplierData.name;
                ns2 = supplierData.gln;
                ns3 = supplierData.contactPhone;
                ns4 = supplierData.address;
            }
            else if (doc is Belarus_Doc_EWAYBILL)
            {
                // EWAYBILL keeps the shipper fields on the document itself and has no phone, so
                // the phone stays empty.
                ns = doc.shipperUnp;
                ns1 = doc.shipperName;
                ns2 = doc.shipperGln;
                ns3 = String.Empty;
                ns4 = doc.shipperAddress;
            }

            //Ищем организацию в базе
            supplier = TeltaRexData.Partners.FirstOrDefault(x => x.UniqueCode == ns2 && x.IdentityNumber == ns);
            if (supplier != null)
            {
                return;
            }

            //Загружаем из документа
            supplier = new Partner_v3();
            supplier.IdentityNumber = ns;
            supplier.DisplayName = ns1;
            supplier.UniqueCode = ns2;
            supplier.Phone = ns3;
            supplier.Address = ns4;
        }

        

        /// <summary>
        /// Отображение контекстного меню на datagridview и списка  в Krypton.Navigator.Components.TeltaRexDataGridView RowHeaders
        /// Это позволит настроить список колонок данной формы для отображние
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvColumnVisible(object sender, MouseEventArgs e)
        {
            // Отображение контекстного меню, если была нажата правая кнопка мыши
            if (e.Button != MouseButtons.Right)
                return;

            // Builds a fresh column-visibility menu on every right-click on a column header and
            // shows it at the cursor.
            DataGridView dg = (DataGridView)sender;
            DataGridView.HitTestInfo myHitTest = dg.HitTest(e.X, e.Y);

            // Clicks anywhere other than a column header are ignored here.
            if (myHitTest.Type != DataGridViewHitTestType.ColumnHeader)    // Если клик на заголовке колонки
                return;

            // A new menu on every call, so items and handlers from earlier clicks are not carried
            // over.
            cmsDgvColumnVisible = new ContextMenuStrip();
            cmsDgvColumnVisible.Items.Clear();

            foreach (DataGridViewColumn col in dg.Columns)
            {
                // The EGAIS skip column is left out, so only the EGAIS menu items can show it.
                if (col.Name == "isEgaisSign0")
                    continue;
                string colName = col.HeaderText;
                string colNameProperty = col.Name;
                // Items.Add returns the new item; its Name is set to the column Name so
                // subItemDgvColunVisible_Click can find the column, and the next line replaces its
                // text with the header caption.
                cmsDgvColumnVisible.Items.Add(colNameProperty).Name = colNameProperty;
                cmsDgvColumnVisible.Items[colNameProperty].Text = colName;
                cmsDgvColumnVisible.Items[colNameProperty].Click += new EventHandler(this.subItemDgvColunVisible_Click);
                // Subscribed once per column, so on opening the sync handler runs several times
                // over; each run sets the same check marks.
                cmsDgvColumnVisible.Opening += new CancelEventHandler(this.subItemDgvColunVisible_Opening);
            }

            cmsDgvColumnVisible.Show(Control.MousePosition);
        }

        private void teltaRexDataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Отображение и скрытие списка марок по товару в накладной
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void krhgExcises_Click(object sender, EventArgs e)
        {
            // Expands or collapses the marks panel on the right. Expanding reloads the current
            // row's marks and widens column 1 to 247; collapsing returns it to 30, the width set
            // in the designer.
            tlpMain.SuspendLayout();
            ViewDocModel CurDoc = (ViewDocModel)bsGoods.Current;
            if (krhgExcises.Collapsed)
            {

                dgvMarksTTN.DataSource = CurDoc.ListExcise?.Select(x => new h<string>(x)).ToList();
                krhgExcises.Collapsed = false;
                // Column 1 of tlpMain holds the marks panel; SuspendLayout and ResumeLayout apply
                // the width change in one layout pass.
                tlpMain.ColumnStyles[1].Width = 247;
            }
            else
            {
                krhgExcises.Collapsed = true;
                tlpMain.ColumnStyles[1].Width = 30;
                // After collapsing, the header is again enabled only for rows of marked goods, the
                // same rule BsGoods_CurrentItemChanged applies.
                krhgExcises.Enabled = CurDoc.isMarkingGoods;
            }
            tlpMain.ResumeLayout();
        }

        private void krhgExcises_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Вызов контекстного меню в datagridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGoods_MouseDown(object sender, MouseEventArgs e)
        {
            // Отображение контекстного меню, если была нажата правая кнопка мыши
            if (e.Button != MouseButtons.Right)
                return;

            // Right-click routing. A header click opens the column menu. A click on a mark-type
            // cell only makes that cell current and returns, so the column's own cmsSelectGoodType
            // opens on its own. Any other spot clears the selection and opens cmsGoodOption.
            DataGridView.HitTestInfo hit = ((DataGridView)sender).HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) // Если клик на заголовке колонки
            {
                //Настройка видимости колонок данной формы для отображне. 
                DgvColumnVisible(sender, e);
                return;
            }
            // A negative row index means the click was not on a data row, so the mark-type check
            // is skipped.
            if (hit.RowIndex >= 0)
            {
                if (hit.ColumnIndex == colGoodType.Index)
                {
                    //переходим в тот столбец, что был при  вызове меню
                    dgvGoods.CurrentCell = dgvGoods.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                    return;
                }
            }
            dgvGoods.ClearSelection();//Снимаем выделенные строки
            
            // This handler is attached only to dgvGoods, so the name check always holds.
            if (((DataGridView)sender).Name == "dgvGoods")
            {
                cmsGoodOption.Show(Control.MousePosition);
            }

        }
        /// <summary>
        /// Определим цвет элемента в datagridview в зависимости от условия, При рендере
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGoods_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // isPaintRow is cleared by btnApprove_Click and btnReject_Click, so once either has
            // run, no row is restyled any more.
            if (!isPaintRow)
                return;
            // DataSource is bsGoods, which implements IBindingList, so indexing it with the
            // painted row's index gives that row's model.
            ViewDocModel CurDoc = (ViewDocModel)((IBindingList)((DataGridView)sender).DataSource)[e.RowIndex];

            // A mark type that was not chosen by the user is shown in red with an explanatory
            // tooltip; tsmiSelectType_click sets isGoodTypeMarking, which turns it black.
            if (!CurDoc.edoset.isGoodTypeMarking)
            {
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colGoodType"].Style.ForeColor = Color.Red;
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colGoodType"].ToolTipText = "Тип маркировки назначен автоматически. Если выбран правильно - никакх действий не требуется.";
            }
            else
            {
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colGoodType"].Style.ForeColor = Color.Black;
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colGoodType"].ToolTipText = "";
            }

            //Определяем цвет в столбце в зависимости от цен
            //Входящий
            if (CurDoc.PriceIn != CurDoc.PriceInNotEdit && CurDoc.PriceInNotEdit != 0)
            {
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colPriceIn"].Style.ForeColor = Color.Red;
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colPriceIn"].ToolTipText = $"Старая цена: {CurDoc.PriceInNotEdit}";
            }
            // A changed sale price shows red with the old price in its tooltip: old 100 and new
            // 120 give red with "Старая цена: 100". An old price of 0 means there is nothing to
            // compare, and nothing changes.
            if (CurDoc.PriceOut != CurDoc.PriceOutNotEdit && CurDoc.PriceOutNotEdit != 0)
            {
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colPriceOut"].Style.ForeColor = Color.Red;
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colPriceOut"].ToolTipText = $"Старая цена: {CurDoc.PriceOutNotEdit}";
            }
            else if (CurDoc.PriceOut == CurDoc.PriceOutNotEdit && CurDoc.PriceOutNotEdit != 0)
            {
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colPriceOut"].Style.ForeColor = Color.Black;
            }
            // MRC is flagged red when it is non-zero and differs from the sale price, e.g. MRC 150
            // with price 140.
            if (CurDoc.MRC != 0 && CurDoc.MRC != CurDoc.PriceOut)
            {
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colMRC"].Style.ForeColor = Color.Red;
                ((DataGridView)sender).Rows[e.RowIndex].Cells["colMRC"].ToolTipText = $"Продажная цена отличается от МРЦ";

            }

        }
        /// <summary>
        /// Метод возвращает была ли обнаружена в документе товары
        /// </summary>
        /// <returns></returns>
        private bool CheckGood()
        {
            // True when no row is both without a barcode and without a matched good (Id 0). A new
            // row with a barcode passes, because btnApprove_Click will create its good.
            return ((TeltaRexBindingList<ViewDocModel>)bsGoods.DataSource).Count(x => String.IsNullOrWhiteSpace(x.Barcode) && x.Id == 0) == 0 ? true : false;
        }

        /// <summary>
        /// Turns the grid into a draft purchase operation. Checks run in order: document status,
        /// earlier creation, unrecognised rows. Then it saves the supplier, picks the doc number,
        /// builds OperationData with optional date and organisation overrides, adds one operation
        /// row per kept line, saves, and opens the draft in FOperations.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            // Row painting stops here, before any early return, so the grid is not restyled
            // afterwards.
            isPaintRow = false;
            statusNew = 1;

            //Если документ был уже создан или в работе, то выдаем остановку на попытку создания документа
            if (StatusDoc != 0 && StatusDoc != 2)
            {
                // Only StatusDoc 0 or 2 may continue; any other value closes the form with Cancel.
                // The status text shown is the description up to its first ';'.
                string strStatus =
                    EnumsEDO.GetDescription((EnumsEDO.StatusBaseDoc)StatusDoc).Split(';')[0];
                AppLogs.MessageLog(
                    "Статус документа " + strStatus + " не позволяет сохранять документы и изменять состояние. Документ №[" + DocNumber + "] закрыт без сохранения",
                    ELogStatus.Information);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // StatusDoc here is 0 or 2. With a non-zero status and a number already set, the
            // purchase exists already, so the form closes with OK and creates nothing.
            if (StatusDoc != 0 && docNumberNew != 0)
            {
                AppLogs.MessageLog(
                    $"Приход по документу №[{DocNumber}] был создан ранее (№ [{docNumberNew}]), повторное создание документа не требуется. Документ №[{DocNumber}] закрыт без сохранения",
                    ELogStatus.Information);
                this.DialogResult = DialogResult.OK;
                return;
            }
            //контроль нераспознанных товаров
            //Подсчитываем количество нераспознанных товаров
            if (!CheckGood())
            {
                AppLogs.MessageLog("Не все товары были распознаны, назначьте штрихкод для нераспознанных товаров", ELogStatus.Information, true);
                return;
            }

            //Добавляем данные поставщика в справочник
            if (supplier.ID == 0)//добавление
                supplier.Add("TeltaRex ЭДО");
            else//обновление
                supplier.Update("TeltaRex ЭДО");

            //Если документ был выбран вручн, то меняем статус и присваем старый номер, если нет, создаем новый номер
            if (selectedDocument == null)
            {
                // A new number comes from MaxDocNumber for the EDO object; a document chosen for
                // joining keeps its own number, and its status change must succeed or approval
                // stops.
                docNumberNew = Operations.MaxDocNumber(CurrentSettings_v2.EDOObject.ID, 1);
            }
            else
            {
                docNumberNew = selectedDocument.DocNumber;
                Documents documents = new Documents();
                if (documents.ChangeDocStatus(Convert.ToInt32(selectedDocument.DocNumber), CurrentSettings_v2.EDOObject.DocPrefix, (int)selectedDocument.OperType, selectedDocument.MachineName) == false) return;
            }

            // Reloads the organisations cache, which the default and override organisation lookups
            // below read.
            Organization_v3.GetOrganizations();
            // Создаем новый объект данных об операции
            OperationData Od = new OperationData
            {
                Partner = supplier,
                Object = TeltaRexData.Objects.FirstOrDefault(x => x.ID == CurrentSettings_v2.EDOObject.ID),
                //Устанавливаем внутренний (пользовательский) номер для документа
                DocInNote = DocNumber,               
                TypeOperation = (int)ECodeOperationType.Purchase,
                CurrentDocDate = DateTime.Now,
                Organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == CurrentSettings_v2.EDOObject.OrganizationID)
            };

            // DateTime.TryParse uses the current culture, so dd.MM.yyyy text parses under a
            // culture with day-first dates; text that cannot be parsed leaves DocInDate unset.
            if (DateTime.TryParse(dateFromDoc, out DateTime dateDoc))
            {
                Od.DocInDate = dateDoc;
            }
                

            // With the date button checked, the operation date becomes the document date instead
            // of now, and this is logged as backdating.
            if (bshgDateDoc.Checked == ButtonCheckState.Checked && DateTime.TryParse(dateFromDoc, out DateTime dateDoc1))
            {
                Od.CurrentDocDate = dateDoc1;
                ApplicationLog.Add($"Документ [{docNumberNew}] будет создан задним числом, дата операции [{dateFromDoc}]");
            }

            // With the organisation button checked, a cached organisation matching the buyer's INN
            // and KPP replaces the default one; no match keeps the default.
            if (bshgOrganizationDoc.Checked == ButtonCheckState.Checked && !string.IsNullOrWhiteSpace(orgDocINN))
            {
                Organization_v3 org =
                    TeltaRexData.Organizations.FirstOrDefault(o => o.IdentityNumber == orgDocINN && o.TaxNumber == orgDocKPP);
                if (org != null)
                {
                    ApplicationLog.Add($"Документ [{docNumberNew}] будет создан для организации [{org.DisplayName}]");
                    Od.Organization = org;
                }

            }

            // Создаем новый объект операции
            OperationHelper op_helper = new OperationHelper().Init(ECodeOperationType.Purchase, Od, docNumberNew, EDocStatusType.Draft);

            foreach (ViewDocModel doc in bsGoods)
            {
                Operation op = new Operation();
                // Rows ticked in the EGAIS column are logged and left out of the operation; their
                // goods are neither created nor updated.
                if (doc.isEgaisSign0)
                {
                    AppLogs.MessageLog($"Товар [ID={doc.Good?.ID}], [{doc.DisplayName}] был отмечен для пропуска, не добавлен в операцию",ELogStatus.Information);
                    continue;
                }

                
                // With the article option on, the supplier article is written into a good whose
                // own article is empty; a good that has one keeps it.
                if (kcmchbSaveArticleSupplier.Checked && string.IsNullOrWhiteSpace(doc.Good.Article))
                {
                    doc.Good.Article = doc.Article;
                }
                //Если новый товар и установлен флаг группировать по GTIN, то необходимо найти первый GTIN в таблице и объединить
                if (doc.Id == 0)
                {
                    // With GTIN grouping on, a new row borrows the good of the first already
                    // matched row with the same GTIN, or with the same barcode when it has no
                    // GTIN. Row 7 sharing a GTIN with matched row 3 then uses row 3's good.
                    if (kcmchbGroupGTIN.Checked)
                    {
                        ViewDocModel fgood = null;
                        if (!string.IsNullOrWhiteSpace(doc.GTIN))
                        {
                            fgood = bsGoods.Cast<ViewDocModel>().FirstOrDefault(f => f.GTIN == doc.GTIN && f.Id != 0);
                        }
                        else if (!string.IsNullOrWhiteSpace(doc.Barcode))
                        {
                            fgood = bsGoods.Cast<ViewDocModel>().FirstOrDefault(f => f.Barcode == doc.Barcode && f.Id != 0);
                        }

                        if (fgood != null)
                        {
                            doc.Good = fgood.Good;
                        }
                    }

                    // Id is checked again because the row may now carry a good borrowed above;
                    // only a row still at 0 creates a new good.
                    if (doc.Id == 0)
                    {
                        doc.GoodAdd();
                    }
                    else
                    {
                        doc.GoodUpdate();
                    }
                }
                else
                {
                    doc.GoodUpdate();
                }

                // Copies prices, quantity and VAT into op, then adds it with a source tag made of
                // the EDO ID and number.
                OperationAdd(doc, op);
                // Добавляем строку в приход
                op_helper.AddRowPurchase(op, $@"ЭДО\{DocID}\{DocNumber}");
            }

            bsGoods.CurrencyManager.Refresh();
            //контроль наличия записей в объекте
            if (op_helper.dtCurrent.Rows.Count == 0)
            {
                AppLogs.MessageLog("Ни один товар не был добавлен в операцию \"Приход\". Операция \"Приход\" не была создана", ELogStatus.Information, true);
                statusNew = 1;
                this.DialogResult = DialogResult.OK;
                return;
            }
            //контроль ошибки записи накладной
            if (!op_helper.Save()) return;

            statusNew = 1;

            this.DialogResult = DialogResult.OK;
            // Concatenates operation type code, doc number and object ID without separators, so
            // number 42 and object 3 give the type code followed by 423.
            string PaySum = string.Format("{0}{1}{2}", (int)ECodeOperationType.Purchase, docNumberNew, CurrentSettings_v2.EDOObject.ID);
            // The draft opens embedded as a page, not as a window, through CommonUI.pageHandler.
            FOperations frmDocs = new FOperations(0, null, mainForm)
            {
                Tag = PaySum,
                Text = $"Редакция документа №{docNumberNew} (Прихода)",
                DocStatus = (int)EDocStatusType.Draft
            };
            if (selectedDocument != null) frmDocs.DraftDocPaySum = selectedDocument.PaySum;
            frmDocs.opData.CurrentDoc = docNumberNew;
            frmDocs.opData.TypeOperation = (int)ECodeOperationType.Purchase;
            frmDocs.opData.Object = new Object_v3
            {
                ID = CurrentSettings_v2.EDOObject.ID,
                DocPrefix = CurrentSettings_v2.EDOObject.DocPrefix
            };
            frmDocs.TopLevel = false;
            frmDocs.FormBorderStyle = FormBorderStyle.None;
            frmDocs.Dock = DockStyle.Fill;
            frmDocs.Visible = true;
            CommonUI.pageHandler(frmDocs);



            ApplicationLog.AddWithSource($"Черновик документа прихода № {docNumberNew} был создан и открыт для просмотра или сохранения. Номер документа ЭДО: {DocNumber}", "LormeVan ЭДО");
            AppLogs.Info("Черновик документа прихода № {0} был создан и открыт для просмотра или сохранения.", docNumberNew);
        }

        public void RegisterHandler(ShowPageHandler pageHandler)
        {
            // Stores the delegate in pageHandler; the draft opening in btnApprove_Click uses
            // CommonUI.pageHandler.
            this.pageHandler = pageHandler;
        }
        public delegate void ShowPageHandler(Form form);
        ShowPageHandler pageHandler;

        /// <summary>
        /// Добавляет товар в операцию
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="op"></param>
        private void OperationAdd(ViewDocModel doc, Operation op)
        {
            // Fills one operation row from a grid row. The good's VAT group provides the outgoing
            // rate. The incoming rate is the same unless the supplier-VAT option is on and the row
            // carries a VAT group of its own. Missing groups give rate 0.
            decimal vatOutVal = 0;
            decimal vatInVal = 0;

            var vat_in = TeltaRexData.VATs.FirstOrDefault(x => x.ID == doc.Good.VatGroupID);
            if (vat_in != null)
            {
                vatOutVal = vat_in.VatValue;
            }

            // Incoming starts equal to outgoing; the block below swaps in the document's group
            // only when that option is on.
            VAT vat_out = vat_in;
            vatInVal = vatOutVal;

            if (kcmchbVatSupplier.Checked)
            {
                // A row VAT group of 0 keeps the good's group. A non-zero group missing from the
                // cache sets vat_out to null, and the incoming rate then stays at the good's rate.
                if (doc.VATInGroupID != 0)
                {
                    vat_out = TeltaRexData.VATs.FirstOrDefault(x => x.ID == doc.VATInGroupID);
                }

                if (vat_out != null)
                {
                    vatInVal = vat_out.VatValue;
                }
            }

            op.Good = doc.Good;
            op.AttributeID = 0;
            op.AttributeValue = "";
            op.CurrencyID = 1;
            op.CurrencyName = "";
            op.DisplayName = "";
            op.PriceInNotEdit = 0;
            op.GoodMargin = 0;
            op.GoodTotal = 0;
            op.GoodVatTotal = 0;
            op.GroupID = 0;
            op.PriceIn = doc.PriceIn;
            op.PriceOut = doc.PriceOut;
            // Markup in percent from purchase to sale price: 100 in and 125 out give 25. A
            // purchase price of 0 or less gives 0, so there is no division by zero.
            op.Discount = op.PriceIn > 0 ? ((op.PriceOut - op.PriceIn) * 100) / op.PriceIn : 0;
            op.PriceOutNotEdit = doc.PriceOutNotEdit;
            op.Quantity = doc.Quantity;
            // The price minus its included tax: 120 at 20% gives 120 − 120/120·20 = 100, so VatIn
            // holds the net price.
            op.VatIn = doc.PriceIn - (doc.PriceIn / (100 + vatInVal) * vatInVal);
            // The incoming group goes to VatInGroup from vat_out and the outgoing group to
            // VatOutGroup from vat_in, matching how the rates were chosen above.
            op.VatInGroup = vat_out;
            op.VatOut = doc.PriceOut - (doc.PriceOut / (100 + vatOutVal) * vatOutVal);
            op.VatOutGroup = vat_in;
            // Skipped rows never get here from btnApprove_Click, so Sign is 1 for every row it
            // adds.
            op.Sign = doc.isEgaisSign0 ? 0 : 1;

        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            // Rejection is allowed only for StatusDoc 0 or 1. It sets statusNew to 2 for the
            // caller and closes with OK; other statuses close with Cancel and leave statusNew
            // unchanged.
            isPaintRow = false;
            //Если документ был уже создан или в работе, то выдаем остановку на попытку создания документа
            if (StatusDoc != 0 && StatusDoc != 1)
            {
                string strStatus =
                   EnumsEDO.GetDescription((EnumsEDO.StatusBaseDoc)StatusDoc).Split(';')[0];
                AppLogs.MessageLog(
                     "Статус документа " + strStatus + " не позволяет сохранять документы и изменять состояние. Документ №[" + DocNumber + "] закрыт без сохранения",
                    ELogStatus.Information);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            statusNew = 2;
            this.DialogResult = DialogResult.OK;
        }



        private void btnSearhGoodForName_Click(object sender, EventArgs e)
        {
            // Matches an unrecognised row to a cached good with exactly the same DisplayName. A
            // good that is not hidden is preferred; a hidden one is the fallback.
            if (bsGoods.Current == null) return;
            ViewDocModel Dr = (ViewDocModel)bsGoods.Current;
            if (Dr == null) return;
            // Rows already matched are sent to the double-click selection instead.
            if (Dr.Id > 0)
            {
                AppLogs.MessageLog("Товар был распознан ранее по штрихкоду или GTIN, для ручного переназначения товара щелкните дважды по имени товара и выберите товар в ручную",
                    ELogStatus.Information, true);
                return;
            }

            Good_v3 fgood = TeltaRexData.Goods.FirstOrDefault(x => x.DisplayName == Dr.DisplayName && x.Status != (int)EDictionaryStatus.Hidden);
            if (fgood == null)
            {
                fgood = TeltaRexData.Goods.FirstOrDefault(x => x.DisplayName == Dr.DisplayName);
            }

            if (fgood == null)
            {
                AppLogs.MessageLog(
                    "Товар c таким именем не был найден в базе данных. Для ручного переназначения товара щелкните дважды по имени товара и выберите товар в ручную",
                    ELogStatus.Information, true);
                return;
            }

            // The found good is set active in the cache right away, before the user confirms.
            fgood.Status = 1; //активный товар

            if (MessageBox.Show("Товар c таким именем был найден в базе данных. Код товара [" + fgood.Code + "].\nВы уверены, что хотите указать именно этот товар в документе?",
                "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Dr.Good = fgood;

            // The good's barcodes are a deep copy taken from the cache, so edits on the row do not
            // change the cached barcode list; a good with ID 0 gets an empty list.
            Dr.Good.Barcodes = Dr.Good.ID == 0
                ? new List<GoodBarcode>()
                : TeltaRexData.Barcodes.Where(x => x.GoodID == Dr.Good.ID).GetDeepClone().ToList();
            bsGoods.CurrencyManager.Refresh();
            AppLogs.MessageLog($"Пользователь подтвердил назначение товара по имени для строки {Dr.NumStr}. Новый товар в документе [{fgood.Code}], ID = [{fgood.ID}]",
                ELogStatus.Information);
        }

        /// <summary>
        /// Double-click on the name column picks a good from the dictionary for this row.
        /// Double-click on the outgoing VAT column picks a VAT group for one row or for all rows.
        /// </summary>
        private void dgvGoods_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Выбор товара справочника, если эля данной строки была не определена позиция.
            if (e.ColumnIndex == dgvGoods.CurrentRow.Cells["colDisplayName"].ColumnIndex)
            {
                ViewDocModel Dr = (ViewDocModel)bsGoods.Current;
                if (Dr == null) return;
                if (Dr.Id > 0)
                {
                    // Replacing a good that was already matched needs confirmation and is logged.
                    if (MessageBox.Show("Товар был определен ранее. Вы действительно хотите выбрать другой?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes) return;
                    ApplicationLog.AddRecord($"Пользователь согласился на перевыбор товара. Строка № {Dr.NumStr} ID заменяемого товара {Dr.Id}", ELogStatus.Information, "TeltaRex Commerce");
                }
                using (FDictionary fDictionary = new FDictionary("", "", false))
                {
                    fDictionary.TypeData = (int)ECodeDataType.Goods;
                    fDictionary.TypeChange = (int)TypesChanges.multiply;
                    fDictionary.ObjectID = CurrentSettings_v2.EDOObject.ID;
                    if (fDictionary.ShowDialog() != DialogResult.OK) return;
                    // Only the first of the selected goods is used, even though the dictionary
                    // allows several.
                    Good_v3 select_item = (Good_v3)fDictionary.selectedItems[0];
                    if (select_item == null) return;
                    ApplicationLog.AddRecord($"Пользователь Выбрал товар. Строка № {Dr.NumStr} ID товара {Dr.Id}", ELogStatus.Information, "TeltaRex. ЭДО");
                    ApplicationLog.AddRecord("После сохранения документа имя для товара с кодом [" + select_item.Code + "], [" + select_item.DisplayName + "] будет заменено на [" + Dr.DisplayName + "]", ELogStatus.Information, "TeltaRex Commerce");
                    Dr.Good = select_item;
                    // Same barcode reload as in the name search: a deep copy from the cache, or an
                    // empty list for ID 0.
                    Dr.Good.Barcodes = Dr.Good.ID == 0
                        ? new List<GoodBarcode>()
                        : TeltaRexData.Barcodes.Where(x => x.GoodID == Dr.Good.ID).GetDeepClone().ToList();
                    bsGoods.CurrencyManager.Refresh();
                }
            }



            //Выбор группы ндс из справочника
            if (e.ColumnIndex == dgvGoods.CurrentRow.Cells["colVATOutValue"].ColumnIndex)
            {
                using (FDictionarySpecial optDlg = new FDictionarySpecial())
                {
                    optDlg.isSelect = true;
                    optDlg.Text = Lang.ГруппыНДС;
                    optDlg.TypeData = ECodeDataType.VatsGroups;
                    if (optDlg.ShowDialog(this) != DialogResult.OK) return;
                    VAT ndsValue = TeltaRexData.VATs.FirstOrDefault(v => v.ID == optDlg.selectId);
                    if (ndsValue == null) return;


                    // Yes applies the group to every row, No only to the current row, and Cancel
                    // changes nothing.
                    var res = MessageExtra.ShowQuestion(this,
                        windowTitle: "Подтвердите действие",
                        mainInstruction:"Применить выбранную группу НДС?",
                        yesButtonText: "Для всех товаров",
                        yesButtonNote:"Выбранная группа НДС будет применена как продажный НДС для всех товаров в документе.",
                        noButtonText:"Для выбранного товара",
                        noButtonNote:"Выбранная группа НДС будет применена как продажный НДС для выбранного товара.",
                        cancelButtonText:"Отмена",
                        cancelButtonNote:"Отмена действия. Выбранная группа НДС не будет применена.");



                    if (res == DialogResult.Cancel) return;
                    if (res == DialogResult.Yes)
                    {
                        // Sets the group on each row and on each row's good, so OperationAdd,
                        // which reads Good.VatGroupID, uses it as the outgoing rate.
                        foreach (ViewDocModel todo in bsGoods)
                        {
                            todo.VATOutGroupID = ndsValue.ID;
                            todo.VATOutValue = ndsValue.VatValue.ToString();
                            todo.Good.VatGroupID = ndsValue.ID;
                            todo.Good.VAT = ndsValue;
                        }
                        bsGoods.CurrencyManager.Refresh();
                        return;
                    }

                    if (res == DialogResult.No)
                    {
                        ViewDocModel Dr = (ViewDocModel)bsGoods.Current;
                        if (Dr == null) return;
                        Dr.VATOutGroupID = ndsValue.ID;
                        Dr.VATOutValue = ndsValue.VatValue.ToString();
                        Dr.Good.VatGroupID = ndsValue.ID;
                        Dr.Good.VAT = ndsValue;
                        bsGoods.CurrencyManager.Refresh();
                    }
                }

            }
        }

        private void kcmiGTINtoEAN_Click(object sender, EventArgs e)
        {
            // For each row with a GTIN and either no barcode or no matched good, the barcode
            // becomes the GTIN without leading zeros, so "00012345" gives "12345". Rows without a
            // GTIN, and matched rows that already have a barcode, are listed in the log instead.
            string noGtin = string.Empty;
            string noCreate = string.Empty;
            foreach (ViewDocModel todo in bsGoods)
            {
                int id = todo.Id;
                if (string.IsNullOrWhiteSpace(todo.GTIN))
                {
                    noGtin +=
                        $"Строка [{todo.NumStr}]. Товар [{todo.DisplayName}] был пропущен, т.к. пришел без марки. Считайте его штрихкод самостоятельно\n";
                }
                else if (string.IsNullOrWhiteSpace(todo.Barcode) || id == 0)
                {
                    string bcToSet = todo.GTIN.TrimStart('0');
                    // The form's current lookup flags are copied onto the row before its Barcode
                    // is assigned.
                    todo.isIgnoreGtin = isIgnoreGTIN;
                    todo.isSelectGoodEAN = isSelectGoodEAN;
                    todo.Barcode = bcToSet;
                    bsGoods.CurrencyManager.Refresh();
                }
                else
                {
                    if (id != 0)
                    {
                        noCreate +=
                            $"Строка [{todo.NumStr}]. Товар [{todo.DisplayName}] был пропущен, т.к. уже существует в базе данных\n";
                    }
                    else if (!string.IsNullOrWhiteSpace(todo.Barcode))
                    {
                        noCreate +=
                            $"Строка [{todo.NumStr}]. Товар [{todo.DisplayName}] был пропущен, т.к. уже имеет считанный штрихкод\n";
                    }
                }
            }

            // The call that passes true carries the short notice for the user; the calls below log
            // the per-row details.
            if (!string.IsNullOrWhiteSpace(noGtin))
            {
                AppLogs.MessageLog("Не всем товарам были применены штрихкода из GTIN.\nПодробности в лог файле", ELogStatus.Information, true);
            }

            if (!string.IsNullOrWhiteSpace(noGtin))
            {
                AppLogs.MessageLog("Не всем товарам были применены штрихкода из GTIN.\nПричина - отсутствует GTIN в ТТН\n" + noGtin, ELogStatus.Information);
            }

            if (!string.IsNullOrWhiteSpace(noCreate))
            {
                AppLogs.MessageLog("Не всем товарам были применены штрихкода из GTIN.\nПричина - товар существует в базе данных или ему уже был считан штрихкод\n" + noCreate, ELogStatus.Information);
            }

            ApplicationLog.AddRecord("Пользователь применил штрихкода для товаров из GTIN", ELogStatus.Information, "LormeVan ЭДО");
        }

        private void kcmiGenerateEAN_Click(object sender, EventArgs e)
        {
            // Gives every row without a barcode a generated one: a two-digit prefix, the digit 1,
            // a nine-digit number and a check digit. Prefix 20 and number 1234 give 201000001234
            // plus its check digit.
            int i = 0;
            string upcEan = string.Empty;
            int uniqueNumber = Good_v3.GetUniqueNumber() + i;
            foreach (ViewDocModel todo in bsGoods)
            {
                //Необходимо установить штрихкод (т.к. отсутствует)
                if (string.IsNullOrWhiteSpace(todo.Barcode))
                {
                    // The step grows with each barcode: from start N the numbers are N, N+1, N+3,
                    // N+6, so they rise and never repeat within one run.
                    uniqueNumber = uniqueNumber + i;
                    int check = GeneratedBarcode.CalculateCheckSumDigit(
                        $"{CurrentSettings_v2.PrefixBarcode:d2}1{uniqueNumber:d9}");
                    upcEan = $"{CurrentSettings_v2.PrefixBarcode:d2}1{uniqueNumber:d9}{check}";
                    todo.Barcode = upcEan;
                    bsGoods.CurrencyManager.Refresh();
                    i++;
                }
            }

            ApplicationLog.AddRecord("Пользователь сгенерировал штрихкода для товаров", ELogStatus.Information, "LormeVan ЭДО");
        }

        private void kcmiSelectGoodEAN_Click(object sender, EventArgs e)
        {
            // Barcode lookup can be switched off without confirmation; switching it back on needs
            // a Yes. Switching off also unchecks and disables the GTIN-ignore item, but it leaves
            // isIgnoreGTIN and the rows' isIgnoreGtin as they were.
            if (kcmiSelectGoodEAN.Checked)
            {
                kcmiSelectGoodEAN.Checked = false;
                kcmiIgnoreGTIN.Checked = false;
                kcmiIgnoreGTIN.Enabled = false;

                isSelectGoodEAN = false;
                ApplicationLog.AddRecord("Отключена настройка [Определение товара по штрихкоду]", ELogStatus.Information, "TeltaRex ЭДО");
                foreach (ViewDocModel todo in bsGoods)
                {
                    todo.isSelectGoodEAN = false;
                }
            }
            else
            {
                if (MessageBox.Show("Вы уверены, что хотите включить поиск и определении товара по штрихкоду?", "Внимание", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) != DialogResult.Yes) return;
                kcmiSelectGoodEAN.Checked = true;
                kcmiIgnoreGTIN.Enabled = true;

                isSelectGoodEAN = true;
                ApplicationLog.AddRecord("Включена настройка [Определение товара по штрихкоду]", ELogStatus.Information, "TeltaRex ЭДО");
                foreach (ViewDocModel todo in bsGoods)
                {
                    todo.isSelectGoodEAN = true;
                }
            }
        }

        private void kcmiIgnoreGTIN_Click(object sender, EventArgs e)
        {
            // Each change is written into the field and into every row, and it is logged; turning
            // the option on needs confirmation.
            if (kcmiIgnoreGTIN.Checked)
            {
                kcmiIgnoreGTIN.Checked = false;
                isIgnoreGTIN = false;
                ApplicationLog.AddRecord("Отключена настройка [Игнорирование GTIN при поиске товара по штрихкоду]", ELogStatus.Information, "TeltaRex ЭДО");
                foreach (ViewDocModel todo in bsGoods)
                {
                    todo.isIgnoreGtin = false;
                }
            }
            else
            {
                if (MessageBox.Show("Вы уверены, что хотите включить игнорирование GTIN при поиске и определении товара по штрихкоду?", "Внимание",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) != DialogResult.Yes) return;
                kcmiIgnoreGTIN.Checked = true;
                isIgnoreGTIN = true;
                ApplicationLog.AddRecord("Включена настройка [Игнорирование GTIN при поиске товара по штрихкоду]", ELogStatus.Information, "TeltaRex ЭДО");
                foreach (ViewDocModel todo in bsGoods)
                {
                    todo.isIgnoreGtin = true;
                }
            }
        }

        private void fOpenDoc_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Settings are written on every close, whether the document was approved, rejected or
            // cancelled.
            Serializing();
        }

        private void dgvGoods_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }


        
        /// <summary>
        /// Отображение списка с типом марок для текущего товара 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsSelectGoodType_Opening(object sender, CancelEventArgs e)
        {
            // Получение позиции курсора в контексте элемента управления
            Point clientPos = dgvGoods.PointToClient(Cursor.Position);

            // Получение информации о ячейке под курсором
            DataGridView.HitTestInfo hitTest = dgvGoods.HitTest(clientPos.X, clientPos.Y);

            // Проверка, что курсор находится над ячейкой
            if (hitTest.RowIndex >= 0 && hitTest.Type == DataGridViewHitTestType.Cell)
            {
                // Установка текущей ячейки на основе hit test информации
                dgvGoods.CurrentCell = dgvGoods.Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex];

                // Синхронизация bsGoods с текущей ячейкой
                if (bsGoods.Position != hitTest.RowIndex)
                {
                    // Moves bsGoods to the clicked row, so tsmiSelectType_click, which reads
                    // bsGoods.Current, acts on that row and not on the previous one.
                    bsGoods.Position = hitTest.RowIndex;
                }
            }

        }
        /// <summary>
        /// Изменение типа маркировки для выбранного товара в документе для распознанного товара и его нераспознанного эталона в документе
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSelectType_click(object sender, EventArgs e)
        {
            // Sets the clicked mark type on the current row. The menu item's Tag holds the type
            // number; a Tag that is not a number does nothing.
            ViewDocModel CurDoc = bsGoods?.Current as ViewDocModel;
            if (CurDoc == null) return;
            if (!int.TryParse(((ToolStripMenuItem)sender).Tag?.ToString(), out var tagMark)) return;
            // Marks the type as chosen by the user, so dgvGoods_RowPostPaint paints it black
            // instead of red; the number goes into the row's own edoset copy only.
            CurDoc.edoset.isGoodTypeMarking = true;
            CurDoc.edoset.TypeMark = tagMark;
            if (CurDoc.Good != null)
            {
                // The good also gets the type as text: Tag "111" gives GoodType "111".
                CurDoc.Good.Property.GoodType = tagMark.ToString();
            }
            // Repaints only the affected row, using the current cell's row or, without one, the
            // bsGoods position.
            int rowIndex = dgvGoods.CurrentCell?.RowIndex ?? bsGoods.Position;
            if (rowIndex >= 0 && rowIndex < dgvGoods.Rows.Count)
            {
                dgvGoods.InvalidateRow(rowIndex);
            }
        }
        /// <summary>
        ///Делаем перключние "Акциза" одним левым кликом по ячейке
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGoods_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the excise column, and only data rows, are handled; the value is inverted and
            // committed at once, so one click toggles it.
            if (e.ColumnIndex != dgvGoods.CurrentRow.Cells["colIsAkciz"].ColumnIndex) return;
            if (e.RowIndex == -1) return;
            dgvGoods.ClearSelection();

            
                if (dgvGoods[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell chk)
                {
                    chk.Value = !(bool)chk.Value;
                    // EndEdit commits the new value to boolFPType on the row.
                    dgvGoods.EndEdit();
                }
            
        }

        private void kcniCheckExcises_Click(object sender, EventArgs e)
        {
            // Runs the mark check on demand with the marks of all rows; without any marks it only
            // shows a message and opens no dialog.
            List<string> spisMarks = new List<string>();
            foreach (ViewDocModel todo in bsGoods)
            {
                if (todo.ListExcise != null && todo.ListExcise.Any())
                {
                    spisMarks.AddRange(todo.ListExcise);
                }
            }

            if (!spisMarks.Any())
            {
                dgvGoods.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvCurrent_EditingControlShowing);

                AppLogs.ShowInfo("Документ не содержит марок для проверки.");

                return;

            }

            // The dialog works on listDoc directly; resetting DataSource to the same list and
            // refreshing makes the grid show its changes.
            FGetEexcisesInfo fCheckCodesEgais = new FGetEexcisesInfo(listDoc);            
            fCheckCodesEgais.ShowDialog();
            bsGoods.DataSource = listDoc;
            dgvGoods.Refresh();
        }

        /// <summary>
        /// Выставление галки в datagridview для колонки "isEgaisSign0" для дальнейшего считывания
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmiIsEgaisSign0_Click(object sender, EventArgs e)
        {
            // After confirmation, shows the skip column so the user can tick the lines left out of
            // the purchase. Both EGAIS items are then disabled, so neither can run again in this
            // form.
            if (MessageExtra.ShowQuestion(this,
                    windowTitle: "Подтвердите действие",
                    mainInstruction:"Выбрать товары, которые не будут участвовать в документе прихода?",
                    yesButtonText: "Да",
                    yesButtonNote:"После нажатия кнопки необходимо будет указать товары, которые не попадут в операцию \"Приход\".\nОтмеченные товары не будут обновлены или созданы.",
                    noButtonText:"Нет",
                    noButtonNote:"Закрыть окно, ничего не выбирать, все товары попадут в операцию \"Приход\".",
                    content : @"Обратите внимание, убрав часть товаров, вы измените общую сумму документа"
                    ) != DialogResult.Yes) return;
            dgvGoods.Columns["isEgaisSign0"].Visible = true;
            kcmiIsEgaisSign0.Enabled = false;
            kcmiIsEgaisJoinDocs.Enabled = false;
        }

        /// <summary>
        ///Выбрать документ для объединения усиления с другим документом.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmiIsEgaisJoinDocs_Click(object sender, EventArgs e)
        {
            // Lets the user pick an earlier purchase of the EDO object to join. btnApprove_Click
            // then reuses that document's number, changes its status and passes its PaySum to the
            // draft form.
            if (MessageExtra.ShowQuestion(this,
                    windowTitle: "Подтвердите действие",
                    mainInstruction:"Выбрать документ прихода, с которым необходимо объединение?",
                    yesButtonText: "Да",
                    yesButtonNote:"После нажатия кнопки необходимо будет выбрать ранее созданный документ прихода, после указать товары, которые не будут повторно добавлены в операцию \"Приход\".\nОтмеченные товары не будут обновлены или созданы.",
                    noButtonText:"Нет",
                    noButtonNote:"Закрыть окно, ничего не выбирать, будет создана новая операция \"Приход\", без объединения с ранее созданным документом."
                    ) != DialogResult.Yes) return;


            // The dialog opens in select-only mode, limited to purchase operations of the EDO
            // object.
            using (FDocuments fDocs = new FDocuments(EDocOpen.OnlyForSelect))
            {
                fDocs.objectId = CurrentSettings_v2.EDOObject.ID;
                fDocs.typeOperation = (int)ECodeOperationType.Purchase;
                if (fDocs.ShowDialog(this) != DialogResult.OK) return;
                selectedDocument = fDocs.selectedDocument;
                lblJoinDoc.Text = $@"Выбран документ для объединения №{selectedDocument.DocNumber}";
                lblJoinDoc.Visible = true;
                // The label takes row 1, so the grid moves to row 2 alone.
                tlpMain.SetRow(dgvGoods, 2);
                tlpMain.SetRowSpan(dgvGoods, 1);
                dgvGoods.Columns["isEgaisSign0"].Visible = true;
                kcmiIsEgaisSign0.Enabled = false;
                kcmiIsEgaisJoinDocs.Enabled = false;
            }
        }

        private void kcmiEANtoEAN_Click(object sender, EventArgs e)
        {
            // Same rules as kcmiGTINtoEAN_Click, but the source is the supplier's barcode from the
            // document, with leading zeros removed, so "0460123" gives "460123".
            string noShk = string.Empty;
            string noCreate = string.Empty;
            foreach (ViewDocModel todo in bsGoods)
            {
                int id = todo.Id;
                string barcodeSup = todo.BarcodeSupplier;

                if (string.IsNullOrWhiteSpace(barcodeSup))
                {
                    noShk +=
                        $"Строка [{todo.NumStr}]. Товар [{todo.DisplayName}] был пропущен, т.к. пришел без штрихкода. Считайте его штрихкод самостоятельно\n";
                }
                else if (string.IsNullOrWhiteSpace(todo.Barcode) || id == 0)
                {
                    string bcToSet = barcodeSup.TrimStart('0');
                    todo.isIgnoreGtin = isIgnoreGTIN;
                    todo.isSelectGoodEAN = isSelectGoodEAN;
                    todo.Barcode = bcToSet;
                    bsGoods.CurrencyManager.Refresh();
                }
                else
                {
                    if (id != 0)
                    {
                        noCreate +=
                            $"Строка [{todo.NumStr}]. Товар [{todo.DisplayName}] был пропущен, т.к. уже существует в базе данных\n";
                    }
                    else if (!string.IsNullOrWhiteSpace(todo.Barcode))
                    {
                        noCreate +=
                            $"Строка [{todo.NumStr}]. Товар [{todo.DisplayName}] был пропущен, т.к. уже имеет считанный штрихкод\n";
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(noShk))
            {
                AppLogs.MessageLog("Не всем товарам были применены штрихкода из ШК.\nПодробности в лог файле", ELogStatus.Information, true);
            }

            if (!string.IsNullOrWhiteSpace(noShk))
            {
                AppLogs.MessageLog("Не всем товарам были применены штрихкода из ШК.\nПричина - отсутствует ШК в ТТН\n" + noShk, ELogStatus.Information);
            }

            if (!string.IsNullOrWhiteSpace(noCreate))
            {
                AppLogs.MessageLog("Не всем товарам были применены штрихкода из ШК.\nПричина - товар существует в базе данных или ему уже был считан штрихкод\n" + noCreate, ELogStatus.Information);
            }

            ApplicationLog.AddRecord("Пользователь применил штрихкода для товаров из ШК поставщика", ELogStatus.Information, "LormeVan ЭДО");
        }

        private void kcmiCheckExciseFromFile_Click(object sender, EventArgs e)
        {
            // Flattens every mark of every row into one list with row number, code and name, and
            // opens the file-comparison dialog with it. Unlike the other mark actions, an empty
            // list returns without any message.
            TeltaRexBindingList<CheckExcise> listCheck = new TeltaRexBindingList<CheckExcise>();
            int rowNum = 0;
            foreach (ViewDocModel todo in listDoc)
            {
                if (todo.ListExcise != null && todo.ListExcise.Any())
                {
                    foreach (string excise in todo.ListExcise)
                    {
                        CheckExcise checkExcise = new CheckExcise()
                        {
                            RowNumber = todo.NumStr,
                            GoodCode = todo.Code,
                            GoodName = todo.DisplayName,
                            Excise = excise
                        };
                        // Inserting at the running count keeps document order: marks of row 1 come
                        // first, then row 2, and so on.
                        listCheck.Insert(rowNum, checkExcise);
                        rowNum++;
                    }
                }

            }

            listCheck.RemoveSort();
            if (!listCheck.Any()) return;
            FCheckExciseDocIN checkExcise2 = new FCheckExciseDocIN(listCheck);
            checkExcise2.ShowDialog();
        }

        private void tsmiGenerateWeightBarcode_Click(object sender, EventArgs e)
        {
            // Builds a weight barcode for the current row. It takes the number from the good's
            // current weight barcode and adds a counter that grows with every generation in this
            // form, so several goods in one session get different numbers.
            if (bsGoods.Current == null) return;
            ViewDocModel curDoc = (ViewDocModel)bsGoods.Current;
            bool flag = true;
            if (!string.IsNullOrWhiteSpace(curDoc.WeightBarcode))
            {
                // Replacing an existing weight barcode needs confirmation, and the replacement is
                // logged.
                if (MessageBox.Show("Вы точно хотите сгенерировать новый весовой штрихкод для данного товара? Используемый весовой штрихкод [" + curDoc.WeightBarcode + "]", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    flag = false;
                }
                else
                {
                    AppLogs.MessageLog($"Пользователь согласился на замену весового штрикода для товара ID = [{curDoc.Id}]", ELogStatus.Information);
                }
            }
            if (!flag) return;

            //Определяем максимальный номер весового штрихкода магазина (определяем его как номер товара)
            //определяем максимальный номер весового штрихкода для данного товра
            string weightBarcode = curDoc.Good.GetBarcodeWeight();
            // The pattern is the weight prefix, digits, then the literal template "ww.wwwc": with
            // prefix 22, "2200041ww.wwwc" yields 41.
            string pattern = CurrentSettings_v2.PrefixWeightMain + @"(\d+)ww\.wwwc";
            Match m = Regex.Match(weightBarcode, pattern);
            int maxNameWeightComp = 0;
            if (m != null && m.Success)
            {
                int.TryParse(m.Groups[1].Value, out maxNameWeightComp);
            }
            // No match starts from 0. The counter is added and then increased: the first call
            // gives 41, the next one, on a good with the same base, gives 42.
            maxNameWeightComp = maxNameWeightComp + tmpBarcodeWeight;
            tmpBarcodeWeight++;
            // d5 pads to five digits, so 41 becomes "00041" and the result is "2200041ww.wwwc" for
            // prefix 22.
            curDoc.WeightBarcode = $"{CurrentSettings_v2.PrefixWeightMain}{maxNameWeightComp:d5}ww.wwwc";
            bsGoods.CurrencyManager.Refresh();
        }
        private void kcmiCreateFileExcises_Click(object sender, EventArgs e)
        {
            // Формируем данные для файла проверки  
            var content = new List<UScanFileCheckLine>();
            foreach (ViewDocModel todo in bsGoods)
            {
                if (todo.ListExcise != null && todo.ListExcise.Any())
                {
                    string goodName = todo.DisplayName?.Trim() ?? string.Empty;
                    foreach (string excise in todo.ListExcise)
                    {
                        if (string.IsNullOrWhiteSpace(excise)) continue;
                        var line = new UScanFileCheckLine()
                        {
                            Name = goodName,
                            Excise = excise.Trim()
                        };
                        content.Add(line);
                    }
                }
            }

            if (!content.Any())
            {
                AppLogs.MessageLog("В документе не найдены марки", ELogStatus.Information, true);
                return;
            }
            string dirExcisesOut = Paths.GetPathUScanEdoIn;
            // The folder is created when it is missing, so the first export does not fail.
            if (!Directory.Exists(dirExcisesOut)) Directory.CreateDirectory(dirExcisesOut);
            // Формируем имя файла для проверки
            string fileName = $"{DocNumber.Replace("/", " ")}_{Convert.ToDateTime(bshgDateDoc.ExtraText):dd.MM.yyyy}_{DateTime.Now:ddMMyyyy_HHmmss}.json";
            string filePathOut = Path.Combine(dirExcisesOut, fileName);
            var fileCheck = new UScanFileCheckDocument()
            {
                Content = content
            };
            // Property names are written in camelCase, null values are left out, and the text is
            // indented.
            var json = JsonConvert.SerializeObject(fileCheck, new JsonSerializerSettings()
            {
                ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver(),
                Formatting = Newtonsoft.Json.Formatting.Indented,
                NullValueHandling = NullValueHandling.Ignore,
            });
            // Encoding.UTF8 makes File.WriteAllText put a byte-order mark at the start of the
            // file.
            File.WriteAllText(filePathOut, json, Encoding.UTF8);
            AppLogs.MessageLog("Создан файл с марками " + filePathOut, ELogStatus.Information, true);
        }

        private void kcmiVatOutFromVatIn_Click(object sender, EventArgs e)
        {
            // Makes each row's outgoing VAT equal its incoming VAT and writes the group into the
            // good, so OperationAdd uses it for the sale price.
            foreach (ViewDocModel Dr in bsGoods)
            {
                Dr.VATOutGroupID = Dr.VATInGroupID;
                Dr.VATOutValue = Dr.VATInValue;
                Dr.Good.VatGroupID = Dr.VATInGroupID;
                // A group ID missing from the cache, such as 0, falls back to the first VAT group
                // in the cache.
                Dr.Good.VAT = TeltaRexData.VATs.FirstOrDefault(x => x.ID == Dr.Good.VatGroupID);
                if (Dr.Good.VAT == null)
                {
                    Dr.Good.VAT = TeltaRexData.VATs.FirstOrDefault();
                }
                    
                // Refreshes the bindings after each row, so the grid shows the new values as the
                // loop goes.
                bsGoods.CurrencyManager.Refresh();
            }
        }
    }
}
