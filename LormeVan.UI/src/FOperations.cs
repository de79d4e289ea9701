/*
 * Sets up a WinForms editor for one operation, with two bound grids: the upper grid for operation
 * lines and the lower grid for sub-operation lines. The constructor loads reference data, creates
 * the controls, applies translated captions, fills partner and object autocomplete lists, wires
 * binding and search events and starts the autosave timer. The opData object is shared with
 * printData. Its TypeOperation must be set before CreateContextMenuCurrenncies runs, because that
 * method adds per-currency menu items only for purchase-type operations. If any step throws,
 * IsCheckStart ends up false.
 */
using DataGridViewAutoFilter;
using Krypton.Navigator;
using Krypton.Toolkit;
using Krypton.Toolkit.Suite.Extended.TreeGridView;
using Ookii.Dialogs.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.Resources;
using LormeVan.UI.Components;
using Operation = LormeVan.BusinesLogic.Operation;
using Timer = System.Windows.Forms.Timer;

namespace LormeVan.UI
{
	public partial class FOperations : ThemeForm
	{
		/// <summary>
		/// Backs dgvOperation; the constructor adds one new Operation to its list, so the grid
		/// opens with a single editable row.
		/// </summary>
		private BindingSource bsCurrentOperation = new BindingSource();
		private BindingSource bsOpWithRules;
		/// <summary>
		/// Backs dgvSubOperation; its list starts empty.
		/// </summary>
		private BindingSource bsSubOperation = new BindingSource();
		/// <summary>
		/// Holds TeltaRexData.Currencies; a Count above 1 decides whether currency menus are shown
		/// and built.
		/// </summary>
		private BindingSource bsCurrencies = new BindingSource();

		private DataTable dtOperations;

		private MethodsOperations methodsOperations = null;

		private List<GoodStore> allStore = new List<GoodStore>();

		/// <summary>
		/// The constructor adds this same instance to printData.opData, so changes made through the
		/// form are seen by printData without copying.
		/// </summary>
		public OperationData opData = new OperationData();
		private DataTemplate data;
		private bool isGrouping = true, isDialogPartner = true;
		private AutoCompleteStringCollection ListDisplayName = new AutoCompleteStringCollection();
		public string machineName;
		private bool IsAutoSave = true;
		private bool IsNewOperation = false;
		private int lastPayType = 1;
		private bool isCreatePartner = false;

		private PrintData printData = new PrintData();

		private bool isSaveClick = true, isSaveApplyClick = true;
		private bool isApplyingOperationSearch = false;
		public bool IsDocСopy = false;

		/// <summary>
		/// Created in the constructor before InitializeComponent, with its Opening and ItemClicked
		/// handlers attached there.
		/// </summary>
		private ContextMenuStrip cmsVisibleColumnDataGridView = null;

		private bool isLoadMinimalQuantity = false;

		/// <summary>
		/// Passed in by the caller; it is null when the constructor's optional argument is omitted.
		/// </summary>
		private List<ReceiptDetail> receiptDetails;

		private int lastSelectedGoodId;

		/// <summary>
		/// Set once in the constructor; it may be null because the parameter defaults to null.
		/// </summary>
		private readonly Form mainForm;

		public bool isClose = true;
		private bool isFirstStart = true;

		private IContainer components;
		private StatusStrip ssOperations;
		private DataGridView dgvOperation;
		private Label lblTotalNotVat;
		private Label lblTotalVat;
		private DataGridViewButtonColumn colOpen;
		private Label lblTotal;
		private ToolStripStatusLabel tsslStatus;
		private OpenFileDialog ofdImportFile;
		private TableLayoutPanel tlpForm;
		/// <summary>
		/// Its interval comes from CurrentSettings_v2.IntervalAutoSave, which is read as minutes.
		/// </summary>
		private Timer tAutoSave;
		private SplitContainer scMain;
		private DataGridView dgvSubOperation;
		private TableLayoutPanel tlpSummary;
		private ToolTip ttMain;
		private ToolStripStatusLabel tsslMarksInventory;
		private DataGridViewButtonColumn colSubOpen;
		private ContextMenuStrip cmsMain;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem tsmiGroupingPositions;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem tsmiSelectedGoodsInFile;
		private KryptonHeaderGroup khgCommon;
		private KryptonTextBox ktbPartner;
		private ButtonSpecAny bsaSelectPartner;
		private KryptonTextBox ktbObject;
		private ButtonSpecAny bsaSelectObject;
		private KryptonTextBox ktbTransferObject;
		private ButtonSpecAny bsaSelectTransferObject;
		private KryptonTextBox ktbUser;
		private ButtonSpecAny bsaSelectUser;
		private TableLayoutPanel tlpCommon;
		private KryptonTextBox ktbDocInNote;
		private KryptonDateTimePicker kdtpDocInDate;
		private ButtonSpecAny bsaClearNoteTTN;
		private ButtonSpecHeaderGroup bshgCommonArrow;
		private ButtonSpecHeaderGroup bshgAutoSave;
		private ButtonSpecHeaderGroup bshgPrintDocs;
		private ButtonSpecHeaderGroup bshgEnterQuantity;
		private ButtonSpecHeaderGroup bshgReceiptEmailSMS;
		private ButtonSpecHeaderGroup bshgChangePrepay;
		private KryptonTextBox ktbNote;
		private CheckBox chbViewPricesRules;
		private KryptonDropButton kdbRefresh;
		private KryptonContextMenu kcmMain;
		private KryptonContextMenuItems kryptonContextMenuItems1;
		private KryptonContextMenuItem kcmiRefresh;
		private KryptonContextMenuItem kcmiRefreshCurrencies;
		private KryptonContextMenuHeading kryptonContextMenuHeading1;
		private ToolStripMenuItem tsmiReCalcPriceCurrency;
		private ToolStripMenuItem tsmiCreateAttribute;
		private ToolStripMenuItem добавитьТоварыToolStripMenuItem;
		private ToolStripMenuItem tsmiFillGoodsFromGroups;
		private ToolStripMenuItem tsmiFillGoodsWithMinQuantity;
		private ToolStripDropDownButton tsddbPriceGroup;
		private KryptonTextBox ktbOrganization;
		private ButtonSpecAny bsaSelectOrganization;
		private ButtonSpecHeaderGroup bshgSelectAttribute;
		private DataGridViewButtonColumn dataGridViewButtonColumn1;
		private DataGridViewButtonColumn dataGridViewButtonColumn2;
		private KryptonHeaderGroup khgGridOperations;
		private ButtonSpecHeaderGroup bshgOpQuantity;
		private ButtonSpecHeaderGroup bshgOpRowCount;
		private ButtonSpecHeaderGroup bshgOpTotalPriceIn;
		private ButtonSpecHeaderGroup bshgOpTotalPriceOut;
		private ButtonSpecHeaderGroup bshgOpTotalMargin;
		private KryptonHeaderGroup khgGridSubOperations;
		private ButtonSpecHeaderGroup bshgSubOpRowCount;
		private ButtonSpecHeaderGroup bshgSubOpQuantity;
		private ButtonSpecHeaderGroup bshgSubOpTotalPriceOut;
		private ButtonSpecHeaderGroup bshgSubOpTotalPriceIn;
		private ButtonSpecHeaderGroup bshgSubOpTotalMargin;
		private FlowLayoutPanel flpTop;
		private KryptonButton kbSaveApply;
		private KryptonButton kbSave;
		private TableLayoutPanel tlpTop;
		private TableLayoutPanel tlpDocument;
		private Panel pSearch;
		private KryptonTextBox ktbSearch;
		private ButtonSpecAny bsaClear;
		private ButtonSpecAny bsaSearch;
		private ButtonSpecAny bsaSearchSetting;
		private KryptonGroupBox kgbEmployee;
		private FlowLayoutPanel flpSpecial;
		private KryptonDropButton kdbOptions;
		private KryptonContextMenu kcmOptions;
		private KryptonContextMenuCheckBox kcbFullInventory;
		private KryptonContextMenuItems kryptonContextMenuItems2;
		private KryptonContextMenuHeading kryptonContextMenuHeading2;
		private KryptonButton kbCalcPrice;
		private KryptonContextMenuCheckBox kchbFastCreateGood;
		private KryptonContextMenuCheckBox kchbChangePrice;
		private KryptonContextMenuCheckBox kchbMarksInventory;
		private KryptonButton kbGroupsInventory;
		private KryptonContextMenuItems kryptonContextMenuItems3;
		private KryptonContextMenuItem kcmiDocFile;
		private KryptonGroupBox kgbPartner;
		private ButtonSpecAny bsaPartner;
		private FlowLayoutPanel flpCommonLeft;
		private KryptonGroupBox kgbObject;
		private KryptonGroupBox kgbOrganization;
		private KryptonGroupBox kgbTransferObject;
		private KryptonGroupBox kgbDocInNote;
		private KryptonGroupBox kgbDocInDate;
		private Label lblDocument;
		private KryptonGroupBox kgbNote;
		private TableLayoutPanel tlpBottom;
		private KryptonLinkLabel klLastEdit;
		private KryptonGroupBox kgbDateOperation;
		private KryptonDateTimePicker kdtpDateOperation;

		/// <summary>
		/// The whole body sits in one try block. IsCheckStart is set to true only after the main
		/// setup steps, so an earlier exception leaves it at its default of false. A later
		/// exception clears it in the catch.
		/// </summary>
		public FOperations(int TypeOperation, List<ReceiptDetail> receiptDetails = null, Form mainForm = null)
		{
			try
			{
				this.mainForm = mainForm;
				this.receiptDetails = receiptDetails;
				methodsOperations = new MethodsOperations();

				// The reference data loads run here, before InitializeComponent.
				// TeltaRexData.PriceGroups is copied into printData straight after.
				PriceGroup.GetAll();
				printData.PriceGroups.AddRange(TeltaRexData.PriceGroups);

				// Adds one new Operation so the first grid opens with a blank row. The sub list
				// gets no row.
				var bindingList = new TeltaRexBindingList<Operation>();
				bsCurrentOperation.DataSource = bindingList;
				bindingList.AddNew();
				var bindingSubList = new TeltaRexBindingList<Operation>();
				bsSubOperation.DataSource = bindingSubList;

				Partner_v3.GetAll();
				Object_v3.GetObjects();
				User_v3.GetUsers();
				Organization_v3.GetOrganizations();
				VAT.GetAll();
				Currency.GetCurrencies();
				// Binds the currency list here so that bsCurrencies.Count is available to
				// CreateContextMenuCurrenncies and to the visibility checks below.
				bsCurrencies.DataSource = TeltaRexData.Currencies;

				cmsVisibleColumnDataGridView = new ContextMenuStrip();
				cmsVisibleColumnDataGridView.Opening += cmsVisibleColumnDataGridView_Opening;
				cmsVisibleColumnDataGridView.ItemClicked += CmsVisibleColumnDataGridView_ItemClicked;

				// The designer-created controls exist only after this call. Every control access
				// that follows, including TranslateUI, depends on it running first.
				InitializeComponent();

				TranslateUI();

				printData.opData.Add(opData);

				AutoCompleteStringCollection list_Partners = new AutoCompleteStringCollection();
				// OfType<string>() drops partners whose DisplayName is null, so the autocomplete
				// source holds only real names.
				list_Partners.AddRange(TeltaRexData.Partners.Select(u => u.DisplayName).OfType<string>().ToArray());
				ktbPartner.AutoCompleteCustomSource = list_Partners;

				AutoCompleteStringCollection list_Objects = new AutoCompleteStringCollection();
				list_Objects.AddRange(TeltaRexData.Objects.Select(u => u.DisplayName).OfType<string>().ToArray());
				ktbObject.AutoCompleteCustomSource = list_Objects;

				// Any pending edit is committed before the three handlers are attached, so those
				// handlers react only to later changes.
				dgvOperation.DataSource = bsCurrentOperation;
				bsCurrentOperation.EndEdit();
				bsCurrentOperation.CurrentItemChanged += BsCurrentOperation_CurrentItemChanged;
				bsCurrentOperation.PositionChanged += BsCurrentOperation_PositionChanged;
				// Hooks list changes for the search feature, alongside the item and position
				// handlers above.
				bsCurrentOperation.ListChanged += BsCurrentOperation_ListChangedForSearch;

				dgvSubOperation.DataSource = bsSubOperation;

				LoyaltySystem.GetAll();

				kdtpDocInDate.Value = DateTime.Now;
				kdtpDocInDate.CalendarTodayDate = DateTime.Now;
				// Reaching this line means every step above succeeded. The catch can still reset
				// this to false if a later step throws.
				IsCheckStart = true;
				// Must come before CreateContextMenuCurrenncies, which switches on TypeOperation.
				opData.TypeOperation = TypeOperation;
				// Converts minutes to milliseconds; for example 5 gives 5 * 60 * 1000 = 300000. A
				// setting of 0 gives an interval of 0, which the WinForms Timer rejects by
				// throwing. That exception is caught below and leaves IsCheckStart false.
				tAutoSave.Interval = CurrentSettings_v2.IntervalAutoSave * 60 * 1000;
				tAutoSave.Enabled = true;

				chbViewPricesRules.Visible = CurrentSettings_v2.UsePricesRules;

				CreateContextMenuCurrenncies();

				kcmiRefresh.Click += kdbRefresh_Click;
				kcmiRefreshCurrencies.Click += KcmiRefreshCurrencies_Click;

				// Uses the same test as CreateContextMenuCurrenncies: with one currency or none,
				// both currency entries stay hidden.
				kcmiRefreshCurrencies.Visible = bsCurrencies.Count > 1;
				tsmiReCalcPriceCurrency.Visible = bsCurrencies.Count > 1;

				// The "attach file" item and the search box handlers are wired here in code rather
				// than through the designer.
				kcmiDocFile.Click += bshgDocFile_Click;
				ktbSearch.KeyDown += KtbSearch_KeyDown;
				bsaSearch.Click += BsaSearch_Click;
				bsaClear.Click += BsaClear_Click;
			}
			catch
			{
				IsCheckStart = false;
			}
		}

		/// <summary>
		/// Properties the caller reads or sets. IsCheckStart reports whether construction got
		/// through its setup without an exception.
		/// </summary>
		public decimal DraftDocPaySum { get; set; }
		public int DocStatus { get; set; }
		public bool IsCheckStart { get; set; }

		/// <summary>
		/// Fills control captions from Lang resource strings. It must run after InitializeComponent
		/// because it writes to those controls.
		/// </summary>
		private void TranslateUI()
		{
			// Each header starts from its format string filled with 0, so the totals read as zero
			// until lines are added.
			bshgOpRowCount.Text = string.Format(Lang.СтрокКолВо, 0);
			bshgOpQuantity.Text = string.Format(Lang.КоличествЗначение, 0);
			bshgOpTotalPriceIn.Text = string.Format(Lang.СуммаПриходныеЗначение, 0);
			bshgOpTotalPriceOut.Text = string.Format(Lang.СуммаПродажныеЗначение, 0);
			bshgOpTotalMargin.Text = Lang.Маржа + ": 0.00";

			// The sub-operation headers copy the captions set just above, so both grids open with
			// identical zero totals. These copies depend on the lines above running first.
			bshgSubOpRowCount.Text = bshgOpRowCount.Text;
			bshgSubOpQuantity.Text = bshgOpQuantity.Text;
			bshgSubOpTotalPriceIn.Text = bshgOpTotalPriceIn.Text;
			bshgSubOpTotalPriceOut.Text = bshgOpTotalPriceOut.Text;
			bshgSubOpTotalMargin.Text = bshgOpTotalMargin.Text;

			tsddbPriceGroup.Text = Lang.ЦГ + ":";
			tsslMarksInventory.Text = Lang.ПереучётПоМаркам;

			chbViewPricesRules.Text = Lang.ПрименитьПравила;
			ttMain.SetToolTip(chbViewPricesRules, Lang.ПрименениеПравилСистемыЛояльностиДляПросмотраРезультата);

			lblTotalNotVat.Text = Lang.Сумма + ": 0.00";
			lblTotalVat.Text = Lang.НДС + ": 0.00";
			lblTotal.Text = Lang.Итого + ": 0.00";

			kgbPartner.Values.Description = string.Empty;
			kgbPartner.ToolTipValues.Description = Lang.ЗадолженностьПередПартнёром;
			kgbDocInDate.Text = Lang.ДатаТТНВходящая;
			kgbDocInNote.Text = Lang.НомерТТНВходящий;
			kgbTransferObject.Text = Lang.ВОбъект;
			kgbEmployee.Text = Lang.Консультант;

			kdbRefresh.Values.Text = Lang.Обновить;
			kryptonContextMenuHeading1.Text = Lang.Обновление;
			kcmiRefresh.Text = Lang.СправочникаТоваров;
			kcmiRefreshCurrencies.Text = Lang.КурсаВалют;

			// The filter is pairs of description and pattern separated by '|': a CSV entry for
			// *.csv, then an all-files entry for *.*.
			ofdImportFile.Filter = "CSV " + Lang.Файл + "|*.csv|" + Lang.ВсеФайлы + "|*.*";

			kbGroupsInventory.Text = Lang.Группы;
			// The tooltip text lives in a single resource string that is too long for one line, so
			// the assignment continues on the next line.
			kbGroupsInventory.ToolTipValues.Description =
				Lang.ПолныйПереучётБудетПроведёнТолькоВРамкахВыбранныхГруппДляСбросаРанееВыбранныхГруппНажмитеКнопкуЕщёРазТужеКнопкуОпцияДоступнаТолькоДляПолногоПереучёта;
			kbGroupsInventory.ToolTipValues.Heading = Lang.ГруппыДляПереучёта;

			kbCalcPrice.Text = Lang.СменаЦен;
			kbCalcPrice.ToolTipValues.Description = Lang.ПозволяетИзменитьЦеныТоварамВОперацииПоОпределённымУсловиямОпцияДоступаЕслиВОперацииПрисутствуютСтрокиСТоварами;
			kbCalcPrice.ToolTipValues.Heading = Lang.СменаЦен;

			kcmiDocFile.Text = "Прикрепить файл";

			bshgCommonArrow.ToolTipTitle = Lang.СвернутьРазвернутьПанель;
			bshgReceiptEmailSMS.Text = Lang.ЭлектронныйЧек;
			bshgReceiptEmailSMS.ToolTipBody = Lang.ПриУстановленнойОпцииПриСохраненииОперацииБудетОткрытоОкноДляВводаEmailИлиТелефонаКлиентаДляОтправкиЭлектронногоЧека;
			bshgReceiptEmailSMS.ToolTipTitle = Lang.ЭлектронныйЧек;
			bshgChangePrepay.Text = Lang.ИзменитьПредоплату;

			bshgEnterQuantity.Text = Lang.КолВоПослеШтрихкода;
			bshgEnterQuantity.ToolTipBody = Lang.ПриУстановленнойОпцииПослеСканированияШтрихкодаИДобавленияТовараВОперациюБудетОткрытоОкноДляВводаКоличества;
			bshgEnterQuantity.ToolTipTitle = Lang.ВводКоличестваПослеШтрихкода;

			bshgPrintDocs.Text = Lang.ПечатьДокументов;
			bshgPrintDocs.ToolTipBody = Lang.ПриСохраненииОперацииБудутПодготовленыПечатныеФормыДокументовПоТекущейОперации;
			bshgPrintDocs.ToolTipTitle = Lang.ПечатьДокументов;

			bshgAutoSave.Text = Lang.Автосохранение;
			bshgAutoSave.ToolTipBody = Lang.ПриУстановленнойОпцииВыполняетсяАвтоматическоеСохранениеОперацииКакЧерновикаЧерезОпределённыйИнтервалВремени;
			bshgAutoSave.ToolTipTitle = Lang.АвтоматическоеСохранение;

			kbSave.Text = Lang.Save;
			kbSave.ToolTipValues.Description = Lang.ОперацияБудетСохраненаКакЧерновикИНеБудетУчаствоватьВРасчётахКоличествЕслиТипОперацииЭтоПодразумевал;
			kbSave.ToolTipValues.Heading = Lang.СохранитьВЧерновик;

			kbSaveApply.Text = Lang.СохранитьИПровести;
			kbSaveApply.ToolTipValues.Heading = Lang.СохранитьИПровести;

			ktbUser.CueHint.CueHintText = Lang.КонсультантНеВыбран;
			ktbPartner.CueHint.CueHintText = Lang.ПартнёрНеВыбран;
			kgbPartner.Text = Lang.Partner;
			bsaPartner.ToolTipBody = Lang.ЕслиОпцияОтмеченаИПартнёрНеНайденБудетОткрытДиалогВыбораДействия;
			kchbMarksInventory.Text = Lang.ПоМаркамЕГАИС;
			kcbFullInventory.Text = Lang.ПолныйПереучёт;
			kchbChangePrice.Text = Lang.ИзменятьЦеныПриСохранении;
			kchbFastCreateGood.Text = Lang.БыстроеСозданиеТоваров;

			khgGridOperations.ValuesPrimary.Heading = Lang.СоставляющиеИлиРецепты;
			khgGridSubOperations.ValuesPrimary.Heading = Lang.РезультатИлиИнгредиенты;
			tsmiCreateAttribute.Text = Lang.СоздатьХарактеристику;
			this.добавитьТоварыToolStripMenuItem.Text = Lang.ДобавитьТовары;
			this.tsmiFillGoodsFromGroups.Text = Lang.ИзГрупп;
			this.tsmiFillGoodsWithMinQuantity.Text = Lang.ПоМинимальномуКоличеству;
			tsmiGroupingPositions.Text = Lang.СгруппироватьПозиции;
			tsmiReCalcPriceCurrency.Text = Lang.ПересчитатьЦеныВДругойВалюте;
			tsmiSelectedGoodsInFile.Text = Lang.ЗаполнитьИзФайла;

			kgbObject.Text = Lang.Object;
			kgbOrganization.Text = Lang.Organization;
		}

		/// <summary>
		/// Always sets the operation currency to the currency with ID 1 first. For purchase, cash
		/// purchase and supplier refund operations with more than one currency, it also fills the
		/// recalculate-price menu with one checkable item per currency.
		/// </summary>
		private void CreateContextMenuCurrenncies()
		{
			// Runs before the count check, so a currency is assigned even when only one exists.
			opData.Currency = Currency.FindCurrency(1);
			// With zero or one currency there is nothing to choose, so no menu items are built.
			if (bsCurrencies.Count <= 1)
				return;

			// Any operation type not listed here falls through with no items and no click handler
			// attached.
			switch ((ECodeOperationType)opData.TypeOperation)
			{
				case ECodeOperationType.Purchase:
				case ECodeOperationType.CashPurchase:
				case ECodeOperationType.RefundSupplier:
					foreach (Currency cur in bsCurrencies)
					{
						// The ISO code is shown to the user. The currency ID goes in Tag so that
						// the click handler can tell which currency was picked.
						var mi = new ToolStripMenuItem
						{
							Text = cur.CodeISO,
							Tag = cur.ID
						};
						// Pre-checks the item for the currency assigned above, which is ID 1 at
						// this point.
						if (cur.ID == opData.Currency.ID)
							mi.Checked = true;
						mi.CheckOnClick = true;
						tsmiReCalcPriceCurrency.DropDownItems.Add(mi);
					}
					// Attached once, after the loop, so one handler serves every currency item.
					// Each call to this method attaches it again.
					tsmiReCalcPriceCurrency.DropDownItemClicked += TsmiReCalcPriceCurrency_DropDownItemClicked;
					break;
			}
		}
	}
}
