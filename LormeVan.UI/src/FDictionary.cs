/*
 * A dictionary browser form: it keeps the list state, the designer's control references and three
 * binding sources, and sets up its menus when it is built. The constructor shows a wait form,
 * stores the filter arguments and builds the column-visibility context menu before
 * InitializeComponent creates the designer controls. After that it wires the binding source and
 * the Krypton menu items to their handlers. The column menu handler either toggles a grid column
 * or switches how the DisplayName column sizes. TranslateUI fills every caption from
 * Resources.Lang, except one fixed literal, and builds one caption from the form's current Text.
 */
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using Krypton.Navigator;
using DataGridViewAutoFilter;
using LormeVan.UI.Reports;
using FastColoredTextBoxNS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LormeVan.UI
{
    public partial class FDictionary : TeltaRexForm
    {
        #region Private & public objects

        /// <summary>
        /// A ListSortDirection and a PropertyDescriptor are the two values that describe an
        /// IBindingList sort, so these are kept as a pair.
        /// </summary>
        private ListSortDirection tempSortDirection;
        private PropertyDescriptor tempPropertyDescriptor;
        /// <summary>
        /// Created along with the form, so it is not null when the constructor starts.
        /// </summary>
        private SerializationData serData = new SerializationData();
        private bool isExistNodeName;
        /// <summary>
        /// These public ints start at zero and can be set by any code that holds the form.
        /// </summary>
        public int TypeData;
        public int TypeChange;
        public int TypeOperation;
        public int ObjectID;

        /// <summary>
        /// The defaults are: front not open, no selected record, and no quantity filter.
        /// </summary>
        public bool isOpenFront = false;
        public int selectedRecordId = 0;
        public bool IsFilterQuantity = false;

        /// <summary>
        /// Created here so it is empty, not null, until something adds to it or replaces it; since
        /// it is a public field, other code can assign a different list.
        /// </summary>
        public List<IDictionary_v2> selectedItems = new List<IDictionary_v2>();

        /// <summary>
        /// This menu is built in code, not by the designer, so it exists before InitializeComponent
        /// runs.
        /// </summary>
        private ContextMenuStrip cmsVisibleColumnDataGridView;
        /// <summary>
        /// Holds the constructor's specialFilter argument, which defaults to an empty string.
        /// </summary>
        private string specialFilter;
        /// <summary>
        /// Holds the constructor's isMultiSelectPanel argument, which is false by default.
        /// </summary>
        private bool isMultiSelectPanel;
        private bool isSelectDataFinish;
        public bool isCheckBoxColumn;

        #endregion

        #region Controls

        /// <summary>
        /// This is the designer's container for non-visual components, so they are disposed
        /// together with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// All the control fields in this region are assigned by InitializeComponent. They stay
        /// null until it runs, which is why the constructor wires their events only after that
        /// call.
        /// </summary>
        private LormeVan.UI.Components.TreeViewDrawMode tvDictionary;
        private TeltaRexDataGridView dgwDictionary;
        private ContextMenuStrip cmsDictionary;
        private ToolStripMenuItem tsmiAddRecord;
        private ToolStripMenuItem tsmiEditRecord;
        private ToolStripMenuItem tsmiCopyRecord_cms;
        private ToolStripMenuItem tsmiRemoveRecord;
        private ContextMenuStrip cmsGroups;
        private ToolStripMenuItem tsmiCreateGroup;
        private ToolStripMenuItem tsmiRenameGroup;
        private ToolStripMenuItem tsmiRemoveGroup;
        private ToolStripMenuItem tsmiCreateSubGroup;
        private PictureBox pbPreview;
        private ToolStripSeparator tsmiLine2;
        private ToolStripMenuItem tsmiStatusRecords;
        private ToolStripMenuItem tsmiStatusVisible;
        private ToolStripMenuItem tsmiStatusInvisible;
        private StatusStrip ssDictionary;
        private ToolStripStatusLabel tsslPriceGroup;
        private ToolStripSeparator tsmiLine1;
        private ToolStripMenuItem tsmiFavourites;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmiProperiesGroup;
        private ToolStripSeparator tsmiGroupLine2;
        private ToolStripSeparator tsmiLine0;
        private ToolStripMenuItem tsmiBonuses;
        private TableLayoutPanel tlpMain;
        private ToolStripMenuItem tsmiSendSMS;
        private CheckBox chbHideNotQuantity;
        private ToolTip ttMain;
        private ToolStripMenuItem tsmiPreviewOptionsGroups;
        private KryptonBreadCrumb kbcGroups;
        private ToolStripMenuItem tsmiPrepayment;
        private KryptonSplitContainer kscMain;
        private KryptonHeaderGroup khgDictionaryGroups;
        private ButtonSpecHeaderGroup bshgDictionaryGroupsArrow;
        private KryptonHeaderGroup khgDataInfo;
        private KryptonHeaderGroup khgImage;
        private ButtonSpecHeaderGroup bshgDataInfoArrow;
        private ButtonSpecHeaderGroup bshgImageArrow;
        private TableLayoutPanel tlpDataRight;
        private DataGridView dgwQuantities;
        private DataGridView dgwPrices;
        private DataGridViewTextBoxColumn colObjectName;
        private DataGridViewTextBoxColumn colObjectQuantity;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private KryptonHeaderGroup khgSelect;
        private ButtonSpecHeaderGroup bshgSelectedOpen;
        private DataGridView dgwSelect;
        private ButtonSpecHeaderGroup bshgChangeQuantity;
        private DataGridViewTextBoxColumn colGoodName;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewButtonColumn colRemove;
        private ButtonSpecHeaderGroup bshgTags;
        private KryptonListBox klbTags;
        private ButtonSpecHeaderGroup bshgExpandCollapse;
        private KryptonHeaderGroup khgProperties;
        private ButtonSpecHeaderGroup bshgProperties;
        private DataGridView dgvProperties;
        private DataGridViewTextBoxColumn colValueProperty;
        private DataGridViewTextBoxColumn colTypePropertyName;
        private ButtonSpecAny bsaRefresh;
        private KryptonNavigator knQuantity;
        private KryptonPage kpQuantity;
        private KryptonPage kpAttributes;
        private DataGridView dgwAttributes;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ButtonSpecHeaderGroup bshgQuantityZero;
        private FlowLayoutPanel flpTop;
        private KryptonButton kbRemove;
        private KryptonButton kbEdit;
        private KryptonDropButton kdbAdd;
        private KryptonContextMenu kcmAdd;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem kcmiFastCreate;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItem kcmiCopyItem;
        private TableLayoutPanel tlpTop;
        private Panel panel1;
        private KryptonTextBox ktbSearch;
        private ButtonSpecAny bsaSearch;
        private ButtonSpecAny bsaClear;
        private ButtonSpecAny bsaSearchSetting;
        private KryptonButton kbLoadScales;
        private KryptonDropButton kdbPrint;
        private KryptonDropButton kdbOptions;
        private KryptonContextMenuItem kcmiFastCreateTables;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenu kcmPrint;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuItem kcmiPrintPriceList;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItem kcmiPrintPriceTagDefault;
        private KryptonContextMenuItem kcmiPrintLabelDefault;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuItem kcmiPreview;
        private KryptonContextMenuItem kcmiPrintPriceListGroup;
        private KryptonContextMenuItem kcmiPrintPriceListAll;
        private KryptonContextMenu kcmOptions;
        private KryptonContextMenuItems kryptonContextMenuItems5;
        private KryptonContextMenuItem kcmiVisibleGroups;
        private KryptonContextMenuItem kryptonContextMenuItem8;
        private KryptonContextMenuItem kcmiDictionaries;
        private KryptonContextMenuItems kryptonContextMenuItems10;
        private KryptonContextMenuItem kcmiPricesGroups;
        private KryptonContextMenuItem kcmiVatsGroups;
        private KryptonContextMenuItem kcmiPropertiesTypes;
        private KryptonContextMenuItem kcmiMeasures;
        private KryptonContextMenuItems kryptonContextMenuItems6;
        private KryptonContextMenuItems kryptonContextMenuItems7;
        private KryptonContextMenuItems kryptonContextMenuItems8;
        private KryptonContextMenuItems kryptonContextMenuItems9;
        private ButtonSpecAny bsaShowHide;
        private KryptonButton kbUserAccess;
        private FlowLayoutPanel flpSpecial;
        private KryptonButton kbRates;
        private KryptonContextMenuItem kcmiTypes;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private KryptonContextMenuItem kcmiGroupingChanged;
        private KryptonContextMenuItems kryptonContextMenuItems11;
        private KryptonContextMenuImageSelect kryptonContextMenuImageSelect1;
        private KryptonContextMenuItem kcmiMassPriceChange;
        private KryptonContextMenuItem kcmiMinQuantityChanged;
        private KryptonContextMenuItem kcmiCalcPrice;
        private KryptonContextMenuItem kryptonContextMenuItem16;
        private KryptonContextMenuItem kryptonContextMenuItem17;
        private ToolStripMenuItem tsmiCopyText;
        private ToolStripMenuItem tsmiSearchYandex;
        private KryptonGroup kgCenter;
        private KryptonGroupBox kgbPrices;
        private KryptonGroupBox kgbQuantity;
        private KryptonComboBox kcbObject;

        #endregion

        #region Binding sources

        /// <summary>
        /// Unlike the other two binding sources, bsSelect is public, so other code can bind to the
        /// selection list. All three sources are created with the form and do not depend on
        /// InitializeComponent.
        /// </summary>
        public BindingSource bsSelect = new BindingSource();
        private BindingSource bsDictionary = new BindingSource();
        private BindingSource bsDictWithoutFilter = new BindingSource();

        #endregion

        #region External properties

        /// <summary>
        /// These auto-properties start at 0 or null until something sets them.
        /// </summary>
        public int RecordID { get; set; }

        public string RecordDisplayName { get; set; }

        public int PriceGroupID { get; set; }

        public string SelectedGroupName { get; set; }
        /// <summary>
        /// This is a plain field with a starting width of 200, placed among the properties.
        /// </summary>
        private int dictionaryGroupsWidth = 200;
        private int SelectedGroupID { get; set; }
        /// <summary>
        /// Gets the constructor's Filter argument before InitializeComponent runs.
        /// </summary>
        private string DuplicateGoodsFilter { get; set; }
        private int CurrentNode { get; set; }
        /// <summary>
        /// Both flags start as true.
        /// </summary>
        private bool IsChangeDictionary = true;
        private bool IsFinishFilter { get; set; } = true;

        #endregion

        /// <summary>
        /// With no arguments, the form gets empty filters and no multi-select panel. Any exception
        /// thrown during setup is logged and not rethrown, so the caller still gets a form that
        /// holds whatever was set before the failure.
        /// </summary>
        public FDictionary(string Filter = "", string specialFilter = "", bool isMultiSelectPanel = false)
        {
            try
            {
                // The wait form is shown with an empty message and a zero second argument, before
                // any control exists.
                ShowWaitForm(string.Empty, 0);

                this.specialFilter = specialFilter;
                this.isMultiSelectPanel = isMultiSelectPanel;
                // Removing a handler that was never attached does nothing. Each -= followed by +=
                // therefore leaves exactly one subscription, even if this code runs more than
                // once.
                cmsVisibleColumnDataGridView = new ContextMenuStrip();
                cmsVisibleColumnDataGridView.Opening -= cmsVisibleColumnDataGridView_Opening;
                cmsVisibleColumnDataGridView.Opening += cmsVisibleColumnDataGridView_Opening;

                cmsVisibleColumnDataGridView.ItemClicked -= CmsVisibleColumnDataGridView_ItemClicked;
                cmsVisibleColumnDataGridView.ItemClicked += CmsVisibleColumnDataGridView_ItemClicked;

                // Stored before InitializeComponent, so the value is already there while the
                // designer code runs.
                DuplicateGoodsFilter = Filter;
                // Every control field used below is created here. Moving any event wiring for
                // those fields above this call would dereference null.
                InitializeComponent();

                // CurrentItemChanged fires when the current position moves and also when the
                // current item's values change, so the handler runs in both cases despite its
                // name.
                bsDictionary.CurrentItemChanged -= BsDictionary_PositionChanged;
                bsDictionary.CurrentItemChanged += BsDictionary_PositionChanged;
                // Mono raises no CurrentItemChanged when the list gets its first row or is emptied.
                bsDictionary.ListChanged += (s, e) => CheckButtons();

                // From here on, clicks on the Krypton menu items go to handlers with
                // ToolStrip-style names. In these cases the sender is a KryptonContextMenuItem.
                kcmiFastCreate.Click -= tsmiFastCreateGoods_Click;
                kcmiFastCreate.Click += tsmiFastCreateGoods_Click;

                kcmiCopyItem.Click -= tsmiCopyRecord_Click;
                kcmiCopyItem.Click += tsmiCopyRecord_Click;

                kcmiFastCreateTables.Click -= tsmiFastCreateTables_Click;
                kcmiFastCreateTables.Click += tsmiFastCreateTables_Click;

                // Both the price-tag item and the label item go to the same handler. Only the
                // sender tells the two clicks apart.
                kcmiPrintPriceTagDefault.Click -= tsmiPrintLabelDefault_Click;
                kcmiPrintPriceTagDefault.Click += tsmiPrintLabelDefault_Click;

                kcmiPrintLabelDefault.Click -= tsmiPrintLabelDefault_Click;
                kcmiPrintLabelDefault.Click += tsmiPrintLabelDefault_Click;

                // The group price list and the full price list each have their own handler.
                kcmiPrintPriceListGroup.Click -= tsmiPrintPriceListGroup_Click;
                kcmiPrintPriceListGroup.Click += tsmiPrintPriceListGroup_Click;

                kcmiPrintPriceListAll.Click -= tsmiPrintPriceListAll_Click;
                kcmiPrintPriceListAll.Click += tsmiPrintPriceListAll_Click;

                // The remaining items under the options menu map one to one onto their handlers.
                kcmiVisibleGroups.Click -= tsmiVisibleGroups_Click;
                kcmiVisibleGroups.Click += tsmiVisibleGroups_Click;

                kcmiMinQuantityChanged.Click -= tsmiMinQuantityChanged_Click;
                kcmiMinQuantityChanged.Click += tsmiMinQuantityChanged_Click;

                kcmiCalcPrice.Click -= tsmiCalcPrice_Click;
                kcmiCalcPrice.Click += tsmiCalcPrice_Click;

                kcmiMassPriceChange.Click -= tsmiMassPriceChange_Click;
                kcmiMassPriceChange.Click += tsmiMassPriceChange_Click;

                kcmiMeasures.Click -= tsmiMeasures_Click;
                kcmiMeasures.Click += tsmiMeasures_Click;

                kcmiPricesGroups.Click -= tsmiPricesGroups_Click;
                kcmiPricesGroups.Click += tsmiPricesGroups_Click;

                kcmiVatsGroups.Click -= tsmiVatsGroups_Click;
                kcmiVatsGroups.Click += tsmiVatsGroups_Click;

                kcmiPropertiesTypes.Click -= tsmiPropertiesTypes_Click;
                kcmiPropertiesTypes.Click += tsmiPropertiesTypes_Click;
            }
            catch (Exception ex)
            {
                // The message is tagged with the method name, and the exception stops here.
                AppLogs.MessageLog(ex, "Method [FDictionary]");
            }
        }

        /// <summary>
        /// The clicked item's Name picks the action. If it matches a column name, that column's
        /// visibility flips. The name "colChangeWidth" switches how the DisplayName column sizes
        /// itself. Any other name does nothing. For example, clicking an item named like a visible
        /// column hides that column, and a second click shows it again.
        /// </summary>
        private void CmsVisibleColumnDataGridView_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Columns.Contains with a string checks the column Name, not its HeaderText, so menu
            // item names must match column names exactly.
            if (dgwDictionary.Columns.Contains(e.ClickedItem.Name))
            {
                dgwDictionary.Columns[e.ClickedItem.Name].Visible = !dgwDictionary.Columns[e.ClickedItem.Name].Visible;
            }
            else if (e.ClickedItem.Name.Equals("colChangeWidth"))
            {
                // The lookup is by Name, so this branch relies on the grid having a column called
                // DisplayName.
                DataGridViewColumn DisplayNameColumn = dgwDictionary.Columns["DisplayName"];

                ((ToolStripMenuItem)e.ClickedItem).Checked = !((ToolStripMenuItem)e.ClickedItem).Checked;

                // The Checked mark is flipped on the line above, so this test reads the new state.
                // The item must be a ToolStripMenuItem for the cast to work.
                if (((ToolStripMenuItem)e.ClickedItem).Checked)
                {
                    // In Fill mode the column takes up the width left by the others. The grid then
                    // does not need to scroll sideways, so only the vertical bar is kept.
                    DisplayNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    dgwDictionary.ScrollBars = ScrollBars.Vertical;
                }
                else
                {
                    // In None mode the column keeps a fixed width, and the columns can add up to
                    // more than the grid's width, so both scroll bars are allowed.
                    DisplayNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    dgwDictionary.ScrollBars = ScrollBars.Both;
                }
            }
        }

        /// <summary>
        /// Each caption is read from Resources.Lang when this runs, so calling it again after the
        /// culture changes refreshes the texts.
        /// </summary>
        private void TranslateUI()
        {
            kdbAdd.Text = Resources.Lang.Create;
            kcmiCopyItem.Text = Resources.Lang.Копировать;
            kcmiFastCreateTables.Text = Resources.Lang.Создать10Столов;
            kcmiFastCreate.Text = Resources.Lang.БыстроеСоздание;

            // This caption is built from the form's Text at the time of the call, so it must run
            // after Text is set. The Russian suffix is appended as is.
            kcmiVisibleGroups.Text = Text + " по группам";
            kcmiTypes.Text = Resources.Lang.Тип;
            kcmiDictionaries.Text = Resources.Lang.ДругиеСправочники;
            kcmiPricesGroups.Text = Resources.Lang.PriceGroups;
            kcmiVatsGroups.Text = Resources.Lang.ГруппыНДС;
            kcmiPropertiesTypes.Text = Resources.Lang.ТипыСвойств;
            kcmiMeasures.Text = Resources.Lang.ЕдиницыИзмерения;

            kcmiGroupingChanged.Text = Resources.Lang.ГрупповоеИзменение;
            kcmiMinQuantityChanged.Text = Resources.Lang.МинимальныеКоличества;
            kcmiCalcPrice.Text = Resources.Lang.CalcPrice;

            kcmiPrintPriceList.Text = Resources.Lang.ПрайсЛист;
            kcmiPrintPriceListGroup.Text = Resources.Lang.ВыбраннаяГруппа;
            kcmiPrintPriceListAll.Text = Resources.Lang.ВсеТовары;
            kcmiPrintPriceTagDefault.Text = Resources.Lang.Ценник;
            kcmiPrintLabelDefault.Text = Resources.Lang.Этикетка;
            kcmiPreview.Text = Resources.Lang.Предпросмотр;

            tsmiCreateGroup.Text = Resources.Lang.СоздатьГруппу;
            tsmiCreateSubGroup.Text = Resources.Lang.СоздатьПодгруппу;
            tsmiRenameGroup.Text = Resources.Lang.Переименовать;
            tsmiProperiesGroup.Text = Resources.Lang.Свойства;
            tsmiPreviewOptionsGroups.Text = Resources.Lang.ПросмотрВсех;
            tsmiRemoveGroup.Text = Resources.Lang.Удалить;

            tsmiAddRecord.Text = Resources.Lang.Create;
            tsmiEditRecord.Text = Resources.Lang.Редактировать;
            tsmiCopyRecord_cms.Text = Resources.Lang.Копировать;
            tsmiBonuses.Text = Resources.Lang.Бонусы;
            tsmiPrepayment.Text = Resources.Lang.Предоплата;
            tsmiSendSMS.Text = Resources.Lang.ОтправитьSMS;
            tsmiFavourites.Text = Resources.Lang.ВИзбранное;
            tsmiStatusRecords.Text = Resources.Lang.ИзменитьСостояние;
            tsmiStatusVisible.Text = Resources.Lang.НаДоступен;
            tsmiStatusInvisible.Text = Resources.Lang.НаСкрытый;
            tsmiRemoveRecord.Text = Resources.Lang.Удалить;

            // A colon is added after the resource text, so the label reads as a prefix for a value
            // placed after it.
            tsslPriceGroup.Text = Resources.Lang.ЦГ + ":";

            // Krypton header groups take their title through ValuesPrimary.Heading, while group
            // boxes use Values.Heading.
            khgDataInfo.ValuesPrimary.Heading = Resources.Lang.Данные;
            colValueProperty.HeaderText = Resources.Lang.Значение;
            khgImage.ValuesPrimary.Heading = Resources.Lang.Изображение;
            chbHideNotQuantity.Text = Resources.Lang.БезУчетаКоличеств;
            // This heading is a fixed literal, not a resource, so it stays the same in every
            // language.
            kgbQuantity.Text = "Остатки по объекту:";
            kgbPrices.Values.Heading = Resources.Lang.ВсеЦены;
            // These four headers belong to the price and quantity grids, and the same ЦГ resource
            // is also used in the status label.
            dataGridViewTextBoxColumn1.HeaderText = Resources.Lang.ЦГ;
            dataGridViewTextBoxColumn2.HeaderText = Resources.Lang.Price;
            colObjectName.HeaderText = Resources.Lang.Object;
            colObjectQuantity.HeaderText = Resources.Lang.КолВо;

            khgDictionaryGroups.ValuesPrimary.Heading = Resources.Lang.Группы;
            // The expand/collapse button spec starts with the expand-all caption.
            bshgExpandCollapse.Text = Resources.Lang.РазвернутьВсе;

            khgSelect.ValuesPrimary.Heading = Resources.Lang.Подбор;
            bshgChangeQuantity.Text = Resources.Lang.ВводКоличеств;
            // Button specs carry a separate tooltip title and body, and each is set from its own
            // resource.
            bshgChangeQuantity.ToolTipBody = Resources.Lang.ПриДобавленииТовараВПодборОткрываетОкноДляВводаКоличеств;
            bshgChangeQuantity.ToolTipTitle = Resources.Lang.ВводКоличеств;
            bshgSelectedOpen.Text = Resources.Lang.ОткрытьПодбор;
            bshgSelectedOpen.ToolTipBody = Resources.Lang.ЕслиПанельПодбораРазвёрнутаНажатиеКнопкиДобавитДобавленныеТоварыВОперацииЕслиСвёрнутаТогдаПанельБудетРазвёрнута;
            bshgSelectedOpen.ToolTipTitle = Resources.Lang.ОткрытьПодбор;
            // These are the headers for the selection grid's name and quantity columns.
            colGoodName.HeaderText = Resources.Lang.DisplayName;
            colQuantity.HeaderText = Resources.Lang.КолВо;

            khgProperties.ValuesPrimary.Heading = Resources.Lang.Свойства;
            // This is the caption of the refresh button spec.
            bsaRefresh.Text = Resources.Lang.Обновить;

            // This is the caption of the tags button spec on the header.
            bshgTags.Text = Resources.Lang.Tags;
        }
    }
}
