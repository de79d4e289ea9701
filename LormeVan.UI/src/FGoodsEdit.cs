/*
 * Opens a goods card editor that is built once and reused for each good to be edited. The Instance
 * property creates the form behind a wait window and creates it again once it has been disposed.
 * The constructor loads the measure and organization caches and sets up the controls. Init then
 * points the binding sources at the given good, drops the bindings that were left from the
 * previous good, and rebuilds them inside one suspended layout pass. Because the same form object
 * serves every good, any state set in Init has to be reset there on each call.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using DataGridViewAutoFilter;
using Krypton.Navigator;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;

namespace LormeVan.UI
{
  public partial class FGoodsEdit : Components.ThemeForm
  {
    /// <summary>
    /// AForge DirectShow types: a FilterInfoCollection lists the video input devices, and a
    /// VideoCaptureDevice is one capture source.
    /// </summary>
    FilterInfoCollection videoDevices;
    VideoCaptureDevice videoDevice;

    /// <summary>
    /// The single shared editor, returned by Instance until it is disposed.
    /// </summary>
    private static FGoodsEdit _instance;
    /// <summary>
    /// Static because Instance sets it before the new form exists. It is true while a wait window
    /// opened by Instance for a new form is still open, and it is reset to false if building the
    /// form fails.
    /// </summary>
    private static bool _closeWaitOnShown;
    private System.Windows.Forms.FormWindowState _pendingWindowState;
    /// <summary>
    /// Init sets this to false on every call, so a window state left pending from the previous good
    /// is not applied.
    /// </summary>
    private bool _applyPendingWindowState;

    /// <summary>
    /// Returns the existing form while it is alive, so two calls in a row give the same object, and
    /// callers must call Init for each good. After the form is disposed, for example once it has
    /// been closed, the next call builds a fresh one. The constructor loads caches and can take a
    /// while, which is why a wait window is opened before it runs.
    /// </summary>
    public static FGoodsEdit Instance
    {
      get
      {
        if (_instance == null || _instance.IsDisposed)
        {
          WaitPlease.ShowWithDataAsync("Подготовка формы к открытию", hideButtonCancel: false);
          _closeWaitOnShown = true;
          try
          {
            // If the constructor throws, the catch block clears the flag and closes the wait
            // window before rethrowing. The caller gets the original exception, and no wait window
            // is left on screen.
            _instance = new FGoodsEdit();
          }
          catch
          {
            _closeWaitOnShown = false;
            WaitPlease.Close();
            throw;
          }
        }
        return _instance;
      }
    }

    ContextMenuStrip cmsVisibleColumnDataGridView = new ContextMenuStrip();
    /// <summary>
    /// The good being edited. It is replaced on every Init call, and Init writes Property,
    /// Properties and Barcodes into this object.
    /// </summary>
    private Good_v3 good;
    private List<DictMenu> RecipeDataGridColumn;
    private TypesChanges typeChange;
    List<MinQuantity> minQuantities = new List<MinQuantity>();

    public string FileName;

    bool isFirstStart;
    string MaxCode;
    /// <summary>
    /// The values Init receives are stored here without further checks, except that priceGroupId is
    /// mapped as noted at its assignment.
    /// </summary>
    int objectId;
    int priceGroupId;
    Good_v3 selectedRecipe;

    /// <summary>
    /// Each binding source lives as long as the form. Init swaps the DataSource of the prices,
    /// properties and barcodes sources for each good instead of creating new ones.
    /// </summary>
    BindingSource bsGoodsBarcodes = new BindingSource();
    BindingSource bsPrices = new BindingSource();
    BindingSource bsProperties = new BindingSource();
    BindingSource bsAttributes = new BindingSource();
    BindingSource bsRecipe = new BindingSource();
    BindingSource bsAnalogs = new BindingSource();
    BindingSource bsModifiers = new BindingSource();
    BindingSource bsAlcohols = new BindingSource();
    BindingSource bsQuantities = new BindingSource();
    private Control _dragged;
    private bool _dragging;
    private Rectangle _placeholderRect;
    private PlaceholderControl _placeholder;
    /// <summary>
    /// Both insert indexes start at -1 before any value is assigned to them.
    /// </summary>
    private int _insertIndex = -1;
    private int _lastInsertIndex = -1;

    /// <summary>
    /// The redirect string passed to Init. It is an empty string when the caller gives none.
    /// </summary>
    private string _redirect;

    private bool isFavoritePage;
    List<ZalvaLio.Models.FavoriteComponent> favoriteComponents = new List<ZalvaLio.Models.FavoriteComponent>();

    private System.ComponentModel.IContainer components;
    private ToolTip ttGoodsEdit;
    private DataGridView dgvPrices;
    private DataGridView dgvBarcodeList;
    private DataGridView dgvProperties;
    private DataGridView dgvAttributes;
    private OpenFileDialog ofdImage;
    private AForge.Controls.VideoSourcePlayer vspGood;
    private ContextMenuStrip cmsAdvanced;
    private ToolStripMenuItem tsmiDefaultEAN13;
    private ToolStripMenuItem tsmiBarcodeWeight;
    private ContextMenuStrip cmsProperties;
    private ToolStripMenuItem tsmiAlkohol;
    private ToolStripMenuItem tsmiTabacсo;
    private ToolStripMenuItem tsmiShoes;
    private ToolStripMenuItem tsmiCompressImage;
    private ToolStripMenuItem tsmiRemoveImage;
    private ToolStripMenuItem tsmiApplyForGroups;
    private ToolStripMenuItem tsmiApplyForAllGoods;
    private ColorDialog cdGoodButton;
    private ToolStripMenuItem tsmiDrugs;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripSeparator toolStripMenuItem2;
    private ToolStripMenuItem tsmiApplyForGroups2;
    private ToolStripMenuItem tsmiApplyForAllGoods2;
    private FontDialog fdGoodButton;
    private Button btnPreviewGoodButton;
    private ToolStripMenuItem tsmiChangeColorButton;
    private ToolStripMenuItem tsmiChangeFontButton;
    private DataGridView dgvRecipe;
    private Label lblPriceIn;
    private TableLayoutPanel tlpRecipe;
    private Panel pRecipe;
    private CheckBox cbRecipeInfo;
    private TextBox tbRecipePreparation;
    private TextBox tbRecipeDescription;
    private Label lblRecipePreparation;
    private Label lblRecipeDescription;
    private LinkLabel llGoodFile;
    private OpenFileDialog ofdImportFile;
    private ToolStripSeparator tsmiLine;
    private DataGridViewTextBoxColumn colRecipeID;
    private DataGridViewTextBoxColumn colComponentID;
    private DataGridViewTextBoxColumn colComponentName;
    private DataGridViewButtonColumn colOpen;
    private DataGridViewTextBoxColumn colComponentMeasure;
    private DataGridViewTextBoxColumn colComponentPriceIn;
    private DataGridViewTextBoxColumn colComponentQuantity;
    private DataGridViewTextBoxColumn colProteins;
    private DataGridViewTextBoxColumn colFats;
    private DataGridViewTextBoxColumn colCarbohydrates;
    private DataGridViewTextBoxColumn colCalories;
    private DataGridViewTextBoxColumn colColdLoss;
    private DataGridViewTextBoxColumn colHotLoss;
    private DataGridViewTextBoxColumn colDescription;
    private DataGridViewTextBoxColumn colPreparation;
    private ToolStripMenuItem tsmiPasteImageBuffer;
    private DataGridView dgvAnalogs;
    private ImageList ilMain;
    private DataGridView dgvModifiers;
    private TableLayoutPanel tlpBalance;
    private Label lblQuantityEnd;
    private Label lblQuantityStart;
    private MiDaysDataGridView dgvBalance;
    private TableLayoutPanel tlpPricesHistory;
    private Label lblDiffSum;
    private Label label12;
    private MiDaysDataGridView dgvPricesHistory;
    private DataGridViewTextBoxColumn colPrice;
    private DataGridViewTextBoxColumn colPriceGroupName;
    private DataGridViewTextBoxColumn colTypePropertyName;
    private DataGridViewTextBoxColumn colValueProperty;
    private DataGridViewTextBoxColumn colAnalogCode;
    private DataGridViewTextBoxColumn colAnalogName;
    private DataGridViewTextBoxColumn colAnalogMeasure;
    private DataGridViewButtonColumn colAnalogOpen;
    private DataGridViewButtonColumn colAnalogRemove;
    private TableLayoutPanel tlpMainData;
    private TableLayoutPanel tlpCommonData;
    private TableLayoutPanel tlpProperties;
    private KryptonTextBox ktbPartner;
    private ButtonSpecAny bsaOpenPartner;
    private TextBox tbTags;
    private ButtonSpecAny bsaClearPartner;
    private Panel pMargin;
    private KryptonNavigator knMain;
    private KryptonPage kpMain;
    private KryptonPage kpAttributes;
    private KryptonNavigator knCommon;
    private KryptonPage kpCommon;
    private KryptonPage kpBarcodes;
    private KryptonPage kpSummary;
    private KryptonNavigator knSummary;
    private KryptonPage kpBalance;
    private KryptonPage kpRecipe;
    private KryptonPage kpAnalogs;
    private KryptonPage kpModifiers;
    private KryptonPage kpProperties;
    private KryptonPage kpAdvanced;
    private KryptonPage kpPrices;
    private KryptonPage kpPricesHistory;
    private TableLayoutPanel tlpAttributes;
    private PictureBox pbImageAttribute;
    private KryptonPage kpAlcoholInfo;
    private DataGridView dgvAlcohol;
    private KryptonPage kpMinQuantity;
    private CheckBox chbRatePrepayment;
    private CheckBox chbWeight;
    private CheckBox chbGoodNotPrint;
    private KryptonGroupBox kgbHotKey;
    private KryptonTextBox ktbHotKey;
    private ButtonSpecAny bsaClearHotKey;
    private DataGridViewTextBoxColumn colAlcoCode;
    private DataGridViewTextBoxColumn colCodeAP;
    private DataGridViewTextBoxColumn colCapacity;
    private DataGridViewTextBoxColumn colVolume;
    private DataGridViewTextBoxColumn colProducer;
    private DataGridViewTextBoxColumn colImporter;
    private DataGridViewButtonColumn colAlcoholEdit;
    private DataGridViewButtonColumn colAlcoholRemove;
    private CheckBox chbTemplate;
    private Label lblWeightNetto;
    private Label lblWeightBrutto;
    private DataGridViewTextBoxColumn colModifierCode;
    private DataGridViewTextBoxColumn colModifierName;
    private DataGridViewTextBoxColumn colModifierMeasure;
    private DataGridViewTextBoxColumn colModifierQuantity;
    private DataGridViewTextBoxColumn colModifierMinQuantity;
    private DataGridViewTextBoxColumn colModifierMaxQuantity;
    private DataGridViewButtonColumn colModifierOpen;
    private DataGridViewButtonColumn colModifierRemove;
    private CheckBox chbAskAge;
    private TableLayoutPanel tlpForm;
    private FlowLayoutPanel flpTop;
    private KryptonButton kbSaveClose;
    private KryptonButton kbClose;
    private TableLayoutPanel tlpName;
    private KryptonPage kpFavorites;
    private FlowLayoutPanel flpFavorites;
    private KryptonGroupBox kgbArticle;
    private KryptonTextBox ktbArticle;
    private KryptonGroupBox kgbBarcodeWeight;
    private KryptonTextBox ktbBarcodeWeight;
    private ButtonSpecAny bsaPreparingWeight;
    private KryptonGroupBox kgbCode;
    private KryptonTextBox ktbCode;
    private ButtonSpecAny bsaAutoCode;
    private ButtonSpecAny bsaRefreshMaxCode;
    private KryptonGroupBox kgbDisplayName;
    private KryptonTextBox ktbDisplayName;
    private ButtonSpecAny bsaEditName;
    private KryptonGroupBox kgbDescription;
    private KryptonTextBox ktbDescription;
    private KryptonGroupBox kgbStatus;
    private KryptonComboBox kcbStatus;
    private KryptonGroupBox kgbType;
    private KryptonComboBox kcbType;
    private KryptonGroupBox kgbPrintName;
    private KryptonTextBox ktbPrintName;
    private KryptonGroupBox kgbButtonName;
    private KryptonTextBox ktbButtonName;
    private KryptonGroupBox kgbBarcodeMain;
    private KryptonTextBox ktbBarcodeMain;
    private ButtonSpecAny bsaPreparingBarcode;
    private ButtonSpecAny bsaBarcodeDown;
    private TableLayoutPanel tlpImage;
    private PictureBox pbImage;
    private ImageList ilStatus;
    private KryptonGroupBox kgbVatGroups;
    private KryptonComboBox kcbVatGroups;
    private KryptonComboBox kcbVideoDevice;
    private KryptonGroupBox kgbMarkProductionType;
    private KryptonComboBox kcbMarkProductionType;
    private KryptonButton kbPhoto;
    private FlowLayoutPanel flpOptinosCommon;
    private KryptonGroupBox kgbMeasureMain;
    private KryptonComboBox kcbMeasureMain;
    private KryptonButton kbOpenImage;
    private KryptonGroupBox kgbTaxSystem;
    private KryptonComboBox kcbTaxSystem;
    private KryptonGroupBox kgbPartner;
    private KryptonGroupBox kgbMeasureAdv;
    private KryptonComboBox kcbMeasureAdv;
    private KryptonGroupBox kgbRatio;
    private KryptonTextBox ktbRatio;
    private KryptonGroupBox kgbTypesGoodsFP;
    private KryptonComboBox kcbTypesGoodsFP;
    private KryptonGroupBox kgbTags;
    private KryptonGroupBox kgbOrganization;
    private KryptonComboBox kcbOrganization;
    private KryptonGroupBox kgbPreviewGoodButton;
    private DataGridView dgvMinQuantity;
    private DataGridViewTextBoxColumn colObject;
    private DataGridViewTextBoxColumn colQuantity;
    private FlowLayoutPanel flpOptions;
    private KryptonGroupBox kgbOptions;
    private KryptonGroup kgAnalogs;
    private KryptonGroupBox kgbOptionsCommon;
    private KryptonGroup kgModifiers;
    private TableLayoutPanel tlpTop;
    private Panel pSearch;
    private KryptonTextBox ktbSearch;
    private ButtonSpecAny bsaClear;
    private DataGridViewTextBoxColumn colBarcode;
    private DataGridViewButtonColumn colBarcodeEdit;
    private KryptonButton kbAddGoodAlcohol;
    private TableLayoutPanel tlpAlcohol;
    private KryptonGroupBox kgbMargin;
    private KryptonNumericUpDown knudMargin;
    private KryptonDropButton kdbAddAtribute;
    private KryptonContextMenu kcmAttrubutes;
    private KryptonGroup kgAttributes;
    private KryptonTextBox ktbDisplayNameTop;
    private KryptonDropButton kdbPrint;
    private KryptonContextMenu kcmPrint;
    private KryptonContextMenuItems kryptonContextMenuItems3;
    private KryptonContextMenuItem kcmiRecipe;
    private KryptonContextMenuItems kryptonContextMenuItems4;
    private KryptonContextMenuItem kcmiProdAct;
    private KryptonContextMenuItem kcmiCalcCard;
    private KryptonContextMenuItem kcmiPrintPriceTagDefault;
    private KryptonContextMenuItem kcmiPrintLabelDefault;
    private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
    private KryptonContextMenuItem kcmiPreview;
    private KryptonContextMenuItem kcmiTTK;
    private KryptonContextMenuItem kcmiTK;
    private KryptonContextMenuItem kryptonContextMenuItem1;
    private KryptonContextMenuItem kryptonContextMenuItem2;
    private KryptonContextMenuItem kcmiPrintGoodCard;
    private KryptonButton kbSave;
    private DataGridViewTextBoxColumn colAttributeInfo;
    private DataGridViewTextBoxColumn colValueAttribute;
    private DataGridViewTextBoxColumn comAttributeMeasure;
    private DataGridViewTextBoxColumn colPriceInAttribute;
    private DataGridViewTextBoxColumn colPriceAttribute;
    private DataGridViewTextBoxColumn colBarcodeAttribute;
    private CalendarColumn colExpirationDateAttribute;
    private DataGridViewTextBoxColumn colGroupingAttribute;
    private DataGridViewTextBoxColumn colQuantityAttribute;
    private DataGridViewTextBoxColumn colAttributeQuantityWithMeasure;
    private DataGridViewButtonColumn colEditAttribute;
    private DataGridViewButtonColumn colDeleteAttribute;
    private KryptonCheckBox kcbVisible;
    private KryptonCheckBox kcbLike;
    private KryptonGroupBox kgbPeriodHistory;
    private TableLayoutPanel tlpPeriodHistory;
    private KryptonDateTimePicker kdtpStartHist;
    private KryptonDateTimePicker kdtpEndHist;
    private KryptonGroupBox kgbObjectsHist;
    private KryptonComboBox kcbObjectsHist;
    private KryptonGroupBox kgbPricesGroups;
    private KryptonComboBox kcbPricesGroups;
    private KryptonButton kbGetPricesGistory;
    private KryptonGroupBox kryptonGroupBox1;
    private TableLayoutPanel tableLayoutPanel1;
    private KryptonDateTimePicker kdtpStart;
    private KryptonDateTimePicker kdtpEnd;
    private Label label5;
    private KryptonGroupBox kgbObjects;
    private KryptonComboBox kcbObjects;
    private KryptonButton kbGetBalance;
    private KryptonGroupBox kgbOperations;
    private KryptonComboBox kcbOperations;
    private ContextMenuStrip cmsLike;
    private ToolStripMenuItem tsmiLike;
    private ToolStripMenuItem tsmiDislike;
    private KryptonGroup kgRecipe;
    private KryptonNumericUpDown knudCookingTime;
    private TableLayoutPanel tlpRecipeInfo;
    private Label lblCookingTime;
    private KryptonGroupBox kgbImage;

    /// <summary>
    /// The order of steps matters. The measure and organization caches are loaded, and Measures is
    /// sorted by ShortName in ascending order, before InitializeComponent. TranslateUI,
    /// PreparingControls and PreparingEvents then work on the controls that InitializeComponent has
    /// created.
    /// </summary>
    public FGoodsEdit()
    {
      Measure.GetAllCache();
      Organization_v3.GetAllCache();
      // ApplySort sorts the shared Measures list in place, so any list that reads it afterwards
      // sees the measures ordered by ShortName.
      TeltaRexData.Measures.ApplySort("ShortName", ListSortDirection.Ascending);
      InitializeComponent();
      TranslateUI();
      PreparingControls();
      PreparingEvents();
    }

    /// <summary>
    /// Loads one good into the reused form and must be called before each showing. Defaults:
    /// objectId 0, the BASIC price group, and an empty redirect. Errors thrown from the binding and
    /// UI preparation are logged and not rethrown, so the call returns even when the form is only
    /// partly filled.
    /// </summary>
    public void Init(Good_v3 good, TypesChanges typeChange, int objectId = 0, int priceGroupId = (int)GroupPrice.BASIC, string redirect = "")
    {
        // Zero opacity hides the already-created window while it is refilled. A form whose handle
        // does not exist yet is not shown, so the setting is skipped for it.
        if (this.IsHandleCreated)
        {
            Opacity = 0;
        }

        _applyPendingWindowState = false;
        // A window that was left minimized or maximized from an earlier good is reset to Normal
        // here.
        if (WindowState != FormWindowState.Normal)
        {
            WindowState = FormWindowState.Normal;
        }

        this.good = good;
        this.typeChange = typeChange;
        this.objectId = objectId;
        // WITHOUT_GENERATE is not kept as a working price group. Passing
        // (int)GroupPrice.WITHOUT_GENERATE stores (int)GroupPrice.BASIC, and any other value is
        // stored unchanged.
        this.priceGroupId = priceGroupId == (int)GroupPrice.WITHOUT_GENERATE ? (int)GroupPrice.BASIC : priceGroupId;

        _redirect = redirect;

        // MaxCode is worked out again for every good, so it reflects the data at the moment the
        // form is filled.
        MaxCode = good.GetMaxCodeSpecial(0);

        // A good with ID 0 gets an empty GoodProperty_v3. A saved good gets one built from its ID.
        good.Property = good.ID == 0 ? new GoodProperty_v3() : new GoodProperty_v3(good.ID);
        // The shared GoodProperties list is filtered by GoodID, passed through GetDeepClone, and
        // the result is stored on the good. The properties grid is bound to that result.
        good.Properties = TeltaRexData.GoodProperties.Where(g => g.GoodID == good.ID).ToList().GetDeepClone();
        bsProperties.DataSource = good.Properties;

        // Prices are bound straight from the good. Unlike properties and barcodes, they are not
        // filtered out of the shared TeltaRexData lists here.
        bsPrices.DataSource = good.Prices;

        // Only barcodes with AttributeID 0 are taken, which leaves out the barcodes tied to the
        // good's attributes. A barcode of this good with AttributeID 5, for example, does not
        // appear in this list.
        good.Barcodes = TeltaRexData.Barcodes.Where(b => b.GoodID == good.ID && b.AttributeID == 0).ToList().GetDeepClone();
        bsGoodsBarcodes.DataSource = good.Barcodes;

        // The grids are attached again after their binding sources get the new data.
        dgvProperties.DataSource = bsProperties;
        dgvPrices.DataSource = bsPrices;

        // Clears the result left by the previous showing of this reused form, so callers do not
        // read a stale OK or Cancel.
        DialogResult = DialogResult.None;

      // Layout is suspended for the whole rebuild. ResumeLayout(true) sits in finally, so layout
      // is resumed and performed even when one of the steps throws and the error is only logged.
      this.SuspendLayout();
      try
      {
        // Важно: данные товара загружаются после конструктора. Обновляем биндинги явно,
        // иначе при повторном открытии формы поля остаются в прошлом состоянии.
        ClearMainFieldBindings();
        // The order is fixed: old bindings are stopped and cleared first, lookup sources are
        // refreshed next, and only then are new bindings created, the UI prepared, and the bound
        // fields synced from the model.
        RefreshLookupSources();
        PreparingBindings();
        PreparingUI();
            ForceSyncBoundFieldsFromModel();
      }
      catch (Exception ex)
      {
        AppLogs.MessageLog(ex, "Method [FGoodsEdit.Init]");
      }
      finally
      {
        this.ResumeLayout(true);
      }
    }

    /// <summary>
    /// Called from Init before PreparingBindings. It first stops every binding anywhere on the
    /// form, then removes the bindings from the listed main-data fields, which PreparingBindings is
    /// expected to bind again.
    /// </summary>
    private void ClearMainFieldBindings()
    {
      // Mono leaves a removed binding listening to its control, so the previous good would go on
      // taking what is typed for the next one: the form's bindings stop before they are removed.
      StopBindings(this);

      ktbCode.DataBindings.Clear();
      ktbArticle.DataBindings.Clear();
      ktbDisplayNameTop.DataBindings.Clear();
      ktbDisplayName.DataBindings.Clear();
      ktbPrintName.DataBindings.Clear();
      ktbButtonName.DataBindings.Clear();
      ktbBarcodeMain.DataBindings.Clear();
      ktbBarcodeWeight.DataBindings.Clear();
      ktbDescription.DataBindings.Clear();
      kcbMeasureMain.DataBindings.Clear();
      kcbMeasureAdv.DataBindings.Clear();
      ktbRatio.DataBindings.Clear();
      kcbType.DataBindings.Clear();
      kcbTypesGoodsFP.DataBindings.Clear();
      chbWeight.DataBindings.Clear();
      chbGoodNotPrint.DataBindings.Clear();
      chbRatePrepayment.DataBindings.Clear();
      chbTemplate.DataBindings.Clear();
      kcbTaxSystem.DataBindings.Clear();
      kcbVatGroups.DataBindings.Clear();
      tbTags.DataBindings.Clear();
      kcbStatus.DataBindings.Clear();
      btnPreviewGoodButton.DataBindings.Clear();
      kcbOrganization.DataBindings.Clear();
      kcbMarkProductionType.DataBindings.Clear();
      ktbPartner.DataBindings.Clear();
      knudMargin.DataBindings.Clear();
      chbAskAge.DataBindings.Clear();
      ktbHotKey.DataBindings.Clear();
    }

    /// <summary>
    /// Recursive and depth-first: for each child of parent, it sets every binding to
    /// DataSourceUpdateMode.Never and then descends into that child's own controls. A text box
    /// inside a TableLayoutPanel inside a page is reached in this way. Never stops the control from
    /// pushing values into the data source, but values can still flow from the source into the
    /// control. A control with no children ends the recursion with an empty loop.
    /// </summary>
    private static void StopBindings(Control parent)
    {
      foreach (Control control in parent.Controls)
      {
        foreach (Binding binding in control.DataBindings)
          binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
        StopBindings(control);
      }
    }
  }
}
