namespace LormeVan.UI
{
	partial class FGoodsEdit
	{
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGoodsEdit));
            this.ttGoodsEdit = new System.Windows.Forms.ToolTip(this.components);
            this.cmsAdvanced = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDefaultEAN13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBarcodeWeight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompressImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPasteImageBuffer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeColorButton = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeFontButton = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiApplyForGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiApplyForAllGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvModifiers = new System.Windows.Forms.DataGridView();
            this.colModifierCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModifierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModifierMeasure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModifierQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModifierMinQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModifierMaxQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModifierOpen = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colModifierRemove = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvPrices = new System.Windows.Forms.DataGridView();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriceGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpBalance = new System.Windows.Forms.TableLayoutPanel();
            this.kbGetBalance = new Krypton.Toolkit.KryptonButton();
            this.kryptonGroupBox1 = new Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.kdtpStart = new Krypton.Toolkit.KryptonDateTimePicker();
            this.kdtpEnd = new Krypton.Toolkit.KryptonDateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.kgbObjects = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbObjects = new Krypton.Toolkit.KryptonComboBox();
            this.kgbOperations = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbOperations = new Krypton.Toolkit.KryptonComboBox();
            this.dgvBalance = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.lblQuantityStart = new System.Windows.Forms.Label();
            this.lblQuantityEnd = new System.Windows.Forms.Label();
            this.ilMain = new System.Windows.Forms.ImageList(this.components);
            this.dgvAnalogs = new System.Windows.Forms.DataGridView();
            this.colAnalogCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnalogName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnalogMeasure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnalogOpen = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colAnalogRemove = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tlpRecipe = new System.Windows.Forms.TableLayoutPanel();
            this.lblWeightNetto = new System.Windows.Forms.Label();
            this.lblWeightBrutto = new System.Windows.Forms.Label();
            this.pRecipe = new System.Windows.Forms.Panel();
            this.cbRecipeInfo = new System.Windows.Forms.CheckBox();
            this.lblPriceIn = new System.Windows.Forms.Label();
            this.tlpRecipeInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblRecipeDescription = new System.Windows.Forms.Label();
            this.knudCookingTime = new Krypton.Toolkit.KryptonNumericUpDown();
            this.lblCookingTime = new System.Windows.Forms.Label();
            this.tbRecipeDescription = new System.Windows.Forms.TextBox();
            this.lblRecipePreparation = new System.Windows.Forms.Label();
            this.tbRecipePreparation = new System.Windows.Forms.TextBox();
            this.kgRecipe = new Krypton.Toolkit.KryptonGroup();
            this.dgvRecipe = new System.Windows.Forms.DataGridView();
            this.colRecipeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComponentID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComponentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpen = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colComponentMeasure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComponentPriceIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComponentQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProteins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFats = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCarbohydrates = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCalories = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColdLoss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHotLoss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPreparation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvProperties = new System.Windows.Forms.DataGridView();
            this.colTypePropertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValueProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.llGoodFile = new System.Windows.Forms.LinkLabel();
            this.dgvAttributes = new System.Windows.Forms.DataGridView();
            this.colAttributeInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValueAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comAttributeMeasure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriceInAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriceAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcodeAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpirationDateAttribute = new LormeVan.UI.Components.CalendarColumn();
            this.colGroupingAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantityAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAttributeQuantityWithMeasure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEditAttribute = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colDeleteAttribute = new System.Windows.Forms.DataGridViewButtonColumn();
            this.kdbAddAtribute = new Krypton.Toolkit.KryptonDropButton();
            this.kcmAttrubutes = new Krypton.Toolkit.KryptonContextMenu();
            this.dgvBarcodeList = new BarcodeGrid();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcodeEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tlpPricesHistory = new System.Windows.Forms.TableLayoutPanel();
            this.kgbPeriodHistory = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpPeriodHistory = new System.Windows.Forms.TableLayoutPanel();
            this.kdtpStartHist = new Krypton.Toolkit.KryptonDateTimePicker();
            this.kdtpEndHist = new Krypton.Toolkit.KryptonDateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.kgbObjectsHist = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbObjectsHist = new Krypton.Toolkit.KryptonComboBox();
            this.kgbPricesGroups = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbPricesGroups = new Krypton.Toolkit.KryptonComboBox();
            this.dgvPricesHistory = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.lblDiffSum = new System.Windows.Forms.Label();
            this.kbGetPricesGistory = new Krypton.Toolkit.KryptonButton();
            this.btnPreviewGoodButton = new System.Windows.Forms.Button();
            this.vspGood = new AForge.Controls.VideoSourcePlayer();
            this.ofdImage = new System.Windows.Forms.OpenFileDialog();
            this.pMargin = new System.Windows.Forms.Panel();
            this.kgbMargin = new Krypton.Toolkit.KryptonGroupBox();
            this.knudMargin = new Krypton.Toolkit.KryptonNumericUpDown();
            this.tlpCommonData = new System.Windows.Forms.TableLayoutPanel();
            this.kgbStatus = new Krypton.Toolkit.KryptonGroupBox();
            this.cmsLike = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiLike = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDislike = new System.Windows.Forms.ToolStripMenuItem();
            this.kcbStatus = new Krypton.Toolkit.KryptonComboBox();
            this.kgbPrintName = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbPrintName = new Krypton.Toolkit.KryptonTextBox();
            this.kgbTypesGoodsFP = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbTypesGoodsFP = new Krypton.Toolkit.KryptonComboBox();
            this.kgbMeasureAdv = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbMeasureAdv = new Krypton.Toolkit.KryptonComboBox();
            this.kgbRatio = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbRatio = new Krypton.Toolkit.KryptonTextBox();
            this.kgbPartner = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbPartner = new Krypton.Toolkit.KryptonTextBox();
            this.bsaClearPartner = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaOpenPartner = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbOrganization = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbOrganization = new Krypton.Toolkit.KryptonComboBox();
            this.kgbTags = new Krypton.Toolkit.KryptonGroupBox();
            this.tbTags = new System.Windows.Forms.TextBox();
            this.kgbHotKey = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbHotKey = new Krypton.Toolkit.KryptonTextBox();
            this.bsaClearHotKey = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbButtonName = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbButtonName = new Krypton.Toolkit.KryptonTextBox();
            this.kgbPreviewGoodButton = new Krypton.Toolkit.KryptonGroupBox();
            this.kgbOptions = new Krypton.Toolkit.KryptonGroupBox();
            this.flpOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.chbTemplate = new System.Windows.Forms.CheckBox();
            this.chbRatePrepayment = new System.Windows.Forms.CheckBox();
            this.chbGoodNotPrint = new System.Windows.Forms.CheckBox();
            this.tlpProperties = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMainData = new System.Windows.Forms.TableLayoutPanel();
            this.tlpImage = new System.Windows.Forms.TableLayoutPanel();
            this.kbPhoto = new Krypton.Toolkit.KryptonButton();
            this.kbOpenImage = new Krypton.Toolkit.KryptonButton();
            this.kgbImage = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbVideoDevice = new Krypton.Toolkit.KryptonComboBox();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.kgbDisplayName = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbDisplayName = new Krypton.Toolkit.KryptonTextBox();
            this.bsaEditName = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbArticle = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbArticle = new Krypton.Toolkit.KryptonTextBox();
            this.kgbTaxSystem = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbTaxSystem = new Krypton.Toolkit.KryptonComboBox();
            this.kgbDescription = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbDescription = new Krypton.Toolkit.KryptonTextBox();
            this.kgbBarcodeMain = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbBarcodeMain = new Krypton.Toolkit.KryptonTextBox();
            this.bsaPreparingBarcode = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaBarcodeDown = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbBarcodeWeight = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbBarcodeWeight = new Krypton.Toolkit.KryptonTextBox();
            this.bsaPreparingWeight = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbType = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbType = new Krypton.Toolkit.KryptonComboBox();
            this.kgbCode = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbCode = new Krypton.Toolkit.KryptonTextBox();
            this.bsaAutoCode = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaRefreshMaxCode = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbVatGroups = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbVatGroups = new Krypton.Toolkit.KryptonComboBox();
            this.kgbMarkProductionType = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbMarkProductionType = new Krypton.Toolkit.KryptonComboBox();
            this.kgbMeasureMain = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbMeasureMain = new Krypton.Toolkit.KryptonComboBox();
            this.kgbOptionsCommon = new Krypton.Toolkit.KryptonGroupBox();
            this.flpOptinosCommon = new System.Windows.Forms.FlowLayoutPanel();
            this.chbWeight = new System.Windows.Forms.CheckBox();
            this.chbAskAge = new System.Windows.Forms.CheckBox();
            this.cmsProperties = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAlkohol = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabacсo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShoes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDrugs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiApplyForGroups2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiApplyForAllGoods2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cdGoodButton = new System.Windows.Forms.ColorDialog();
            this.fdGoodButton = new System.Windows.Forms.FontDialog();
            this.ofdImportFile = new System.Windows.Forms.OpenFileDialog();
            this.knMain = new Krypton.Navigator.KryptonNavigator();
            this.kpSummary = new Krypton.Navigator.KryptonPage();
            this.knSummary = new Krypton.Navigator.KryptonNavigator();
            this.kpBalance = new Krypton.Navigator.KryptonPage();
            this.kpPricesHistory = new Krypton.Navigator.KryptonPage();
            this.kpMain = new Krypton.Navigator.KryptonPage();
            this.knCommon = new Krypton.Navigator.KryptonNavigator();
            this.kpFavorites = new Krypton.Navigator.KryptonPage();
            this.flpFavorites = new System.Windows.Forms.FlowLayoutPanel();
            this.kpCommon = new Krypton.Navigator.KryptonPage();
            this.kpAdvanced = new Krypton.Navigator.KryptonPage();
            this.kpPrices = new Krypton.Navigator.KryptonPage();
            this.kpBarcodes = new Krypton.Navigator.KryptonPage();
            this.kpAlcoholInfo = new Krypton.Navigator.KryptonPage();
            this.tlpAlcohol = new System.Windows.Forms.TableLayoutPanel();
            this.dgvAlcohol = new System.Windows.Forms.DataGridView();
            this.colAlcoCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodeAP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProducer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlcoholEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colAlcoholRemove = new System.Windows.Forms.DataGridViewButtonColumn();
            this.kbAddGoodAlcohol = new Krypton.Toolkit.KryptonButton();
            this.kpProperties = new Krypton.Navigator.KryptonPage();
            this.kpMinQuantity = new Krypton.Navigator.KryptonPage();
            this.dgvMinQuantity = new System.Windows.Forms.DataGridView();
            this.colObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kpAttributes = new Krypton.Navigator.KryptonPage();
            this.tlpAttributes = new System.Windows.Forms.TableLayoutPanel();
            this.pbImageAttribute = new System.Windows.Forms.PictureBox();
            this.kgAttributes = new Krypton.Toolkit.KryptonGroup();
            this.kpRecipe = new Krypton.Navigator.KryptonPage();
            this.kpAnalogs = new Krypton.Navigator.KryptonPage();
            this.kgAnalogs = new Krypton.Toolkit.KryptonGroup();
            this.kpModifiers = new Krypton.Navigator.KryptonPage();
            this.kgModifiers = new Krypton.Toolkit.KryptonGroup();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.tlpName = new System.Windows.Forms.TableLayoutPanel();
            this.kcbLike = new Krypton.Toolkit.KryptonCheckBox();
            this.ktbDisplayNameTop = new Krypton.Toolkit.KryptonTextBox();
            this.kcbVisible = new Krypton.Toolkit.KryptonCheckBox();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSaveClose = new Krypton.Toolkit.KryptonButton();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.pSearch = new System.Windows.Forms.Panel();
            this.ktbSearch = new Krypton.Toolkit.KryptonTextBox();
            this.bsaClear = new Krypton.Toolkit.ButtonSpecAny();
            this.kdbPrint = new Krypton.Toolkit.KryptonDropButton();
            this.kcmPrint = new Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems3 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiPrintPriceTagDefault = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiPrintLabelDefault = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiPrintGoodCard = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiRecipe = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems4 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiProdAct = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiCalcCard = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiTTK = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiTK = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kcmiPreview = new Krypton.Toolkit.KryptonContextMenuItem();
            this.ilStatus = new System.Windows.Forms.ImageList(this.components);
            this.kryptonContextMenuItem1 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem2 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.cmsAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModifiers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrices)).BeginInit();
            this.tlpBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbObjects.Panel)).BeginInit();
            this.kgbObjects.Panel.SuspendLayout();
            this.kgbObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOperations.Panel)).BeginInit();
            this.kgbOperations.Panel.SuspendLayout();
            this.kgbOperations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnalogs)).BeginInit();
            this.tlpRecipe.SuspendLayout();
            this.pRecipe.SuspendLayout();
            this.tlpRecipeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgRecipe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgRecipe.Panel)).BeginInit();
            this.kgRecipe.Panel.SuspendLayout();
            this.kgRecipe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecipe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcodeList)).BeginInit();
            this.tlpPricesHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPeriodHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPeriodHistory.Panel)).BeginInit();
            this.kgbPeriodHistory.Panel.SuspendLayout();
            this.kgbPeriodHistory.SuspendLayout();
            this.tlpPeriodHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbObjectsHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbObjectsHist.Panel)).BeginInit();
            this.kgbObjectsHist.Panel.SuspendLayout();
            this.kgbObjectsHist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbObjectsHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPricesGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPricesGroups.Panel)).BeginInit();
            this.kgbPricesGroups.Panel.SuspendLayout();
            this.kgbPricesGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbPricesGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPricesHistory)).BeginInit();
            this.pMargin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMargin.Panel)).BeginInit();
            this.kgbMargin.Panel.SuspendLayout();
            this.kgbMargin.SuspendLayout();
            this.tlpCommonData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbStatus.Panel)).BeginInit();
            this.kgbStatus.Panel.SuspendLayout();
            this.kgbStatus.SuspendLayout();
            this.cmsLike.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPrintName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPrintName.Panel)).BeginInit();
            this.kgbPrintName.Panel.SuspendLayout();
            this.kgbPrintName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTypesGoodsFP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTypesGoodsFP.Panel)).BeginInit();
            this.kgbTypesGoodsFP.Panel.SuspendLayout();
            this.kgbTypesGoodsFP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbTypesGoodsFP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMeasureAdv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMeasureAdv.Panel)).BeginInit();
            this.kgbMeasureAdv.Panel.SuspendLayout();
            this.kgbMeasureAdv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbMeasureAdv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRatio.Panel)).BeginInit();
            this.kgbRatio.Panel.SuspendLayout();
            this.kgbRatio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner.Panel)).BeginInit();
            this.kgbPartner.Panel.SuspendLayout();
            this.kgbPartner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization.Panel)).BeginInit();
            this.kgbOrganization.Panel.SuspendLayout();
            this.kgbOrganization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTags.Panel)).BeginInit();
            this.kgbTags.Panel.SuspendLayout();
            this.kgbTags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbHotKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbHotKey.Panel)).BeginInit();
            this.kgbHotKey.Panel.SuspendLayout();
            this.kgbHotKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbButtonName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbButtonName.Panel)).BeginInit();
            this.kgbButtonName.Panel.SuspendLayout();
            this.kgbButtonName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPreviewGoodButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPreviewGoodButton.Panel)).BeginInit();
            this.kgbPreviewGoodButton.Panel.SuspendLayout();
            this.kgbPreviewGoodButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptions.Panel)).BeginInit();
            this.kgbOptions.Panel.SuspendLayout();
            this.kgbOptions.SuspendLayout();
            this.flpOptions.SuspendLayout();
            this.tlpProperties.SuspendLayout();
            this.tlpMainData.SuspendLayout();
            this.tlpImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbImage.Panel)).BeginInit();
            this.kgbImage.Panel.SuspendLayout();
            this.kgbImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbVideoDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName.Panel)).BeginInit();
            this.kgbDisplayName.Panel.SuspendLayout();
            this.kgbDisplayName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbArticle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbArticle.Panel)).BeginInit();
            this.kgbArticle.Panel.SuspendLayout();
            this.kgbArticle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaxSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaxSystem.Panel)).BeginInit();
            this.kgbTaxSystem.Panel.SuspendLayout();
            this.kgbTaxSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbTaxSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDescription.Panel)).BeginInit();
            this.kgbDescription.Panel.SuspendLayout();
            this.kgbDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBarcodeMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBarcodeMain.Panel)).BeginInit();
            this.kgbBarcodeMain.Panel.SuspendLayout();
            this.kgbBarcodeMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBarcodeWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBarcodeWeight.Panel)).BeginInit();
            this.kgbBarcodeWeight.Panel.SuspendLayout();
            this.kgbBarcodeWeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbType.Panel)).BeginInit();
            this.kgbType.Panel.SuspendLayout();
            this.kgbType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCode.Panel)).BeginInit();
            this.kgbCode.Panel.SuspendLayout();
            this.kgbCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbVatGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbVatGroups.Panel)).BeginInit();
            this.kgbVatGroups.Panel.SuspendLayout();
            this.kgbVatGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbVatGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMarkProductionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMarkProductionType.Panel)).BeginInit();
            this.kgbMarkProductionType.Panel.SuspendLayout();
            this.kgbMarkProductionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbMarkProductionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMeasureMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMeasureMain.Panel)).BeginInit();
            this.kgbMeasureMain.Panel.SuspendLayout();
            this.kgbMeasureMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbMeasureMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptionsCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptionsCommon.Panel)).BeginInit();
            this.kgbOptionsCommon.Panel.SuspendLayout();
            this.kgbOptionsCommon.SuspendLayout();
            this.flpOptinosCommon.SuspendLayout();
            this.cmsProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).BeginInit();
            this.knMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpSummary)).BeginInit();
            this.kpSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knSummary)).BeginInit();
            this.knSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpBalance)).BeginInit();
            this.kpBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpPricesHistory)).BeginInit();
            this.kpPricesHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpMain)).BeginInit();
            this.kpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knCommon)).BeginInit();
            this.knCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpFavorites)).BeginInit();
            this.kpFavorites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpCommon)).BeginInit();
            this.kpCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpAdvanced)).BeginInit();
            this.kpAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpPrices)).BeginInit();
            this.kpPrices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpBarcodes)).BeginInit();
            this.kpBarcodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpAlcoholInfo)).BeginInit();
            this.kpAlcoholInfo.SuspendLayout();
            this.tlpAlcohol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlcohol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpProperties)).BeginInit();
            this.kpProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpMinQuantity)).BeginInit();
            this.kpMinQuantity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMinQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpAttributes)).BeginInit();
            this.kpAttributes.SuspendLayout();
            this.tlpAttributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImageAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgAttributes.Panel)).BeginInit();
            this.kgAttributes.Panel.SuspendLayout();
            this.kgAttributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpRecipe)).BeginInit();
            this.kpRecipe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpAnalogs)).BeginInit();
            this.kpAnalogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgAnalogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgAnalogs.Panel)).BeginInit();
            this.kgAnalogs.Panel.SuspendLayout();
            this.kgAnalogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpModifiers)).BeginInit();
            this.kpModifiers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgModifiers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgModifiers.Panel)).BeginInit();
            this.kgModifiers.Panel.SuspendLayout();
            this.kgModifiers.SuspendLayout();
            this.tlpForm.SuspendLayout();
            this.tlpName.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.pSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // ttGoodsEdit
            // 
            this.ttGoodsEdit.AutoPopDelay = 5000;
            this.ttGoodsEdit.InitialDelay = 0;
            this.ttGoodsEdit.ReshowDelay = 100;
            // 
            // cmsAdvanced
            // 
            this.cmsAdvanced.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsAdvanced.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsAdvanced.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDefaultEAN13,
            this.tsmiBarcodeWeight,
            this.tsmiCompressImage,
            this.tsmiPasteImageBuffer,
            this.tsmiRemoveImage,
            this.tsmiChangeColorButton,
            this.tsmiChangeFontButton,
            this.tsmiLine,
            this.tsmiApplyForGroups,
            this.tsmiApplyForAllGoods});
            this.cmsAdvanced.Name = "cmsAdvanced";
            this.cmsAdvanced.Size = new System.Drawing.Size(270, 244);
            this.cmsAdvanced.Opening += new System.ComponentModel.CancelEventHandler(this.cmsAdvanced_Opening);
            // 
            // tsmiDefaultEAN13
            // 
            this.tsmiDefaultEAN13.Image = global::LormeVan.UI.Properties.Resources.BarcodeRefresh32;
            this.tsmiDefaultEAN13.Name = "tsmiDefaultEAN13";
            this.tsmiDefaultEAN13.Size = new System.Drawing.Size(269, 26);
            this.tsmiDefaultEAN13.Text = "Обычный [EAN13]";
            this.tsmiDefaultEAN13.Click += new System.EventHandler(this.tsmiDefaultEAN13_Click);
            // 
            // tsmiBarcodeWeight
            // 
            this.tsmiBarcodeWeight.Name = "tsmiBarcodeWeight";
            this.tsmiBarcodeWeight.Size = new System.Drawing.Size(269, 26);
            this.tsmiBarcodeWeight.Text = "Весовой [ww.wwwc]";
            this.tsmiBarcodeWeight.Click += new System.EventHandler(this.tsmiBarcodeWeight_Click);
            // 
            // tsmiCompressImage
            // 
            this.tsmiCompressImage.Checked = true;
            this.tsmiCompressImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiCompressImage.Name = "tsmiCompressImage";
            this.tsmiCompressImage.Size = new System.Drawing.Size(269, 26);
            this.tsmiCompressImage.Text = "Сжимать изображение";
            // 
            // tsmiPasteImageBuffer
            // 
            this.tsmiPasteImageBuffer.Image = global::LormeVan.UI.Properties.Resources.FileImage;
            this.tsmiPasteImageBuffer.Name = "tsmiPasteImageBuffer";
            this.tsmiPasteImageBuffer.Size = new System.Drawing.Size(269, 26);
            this.tsmiPasteImageBuffer.Text = "Вставить изображение из буфера";
            this.tsmiPasteImageBuffer.Visible = false;
            this.tsmiPasteImageBuffer.Click += new System.EventHandler(this.tsmiPasteImageBuffer_Click);
            // 
            // tsmiRemoveImage
            // 
            this.tsmiRemoveImage.Image = global::LormeVan.UI.Properties.Resources.ClearTable;
            this.tsmiRemoveImage.Name = "tsmiRemoveImage";
            this.tsmiRemoveImage.Size = new System.Drawing.Size(269, 26);
            this.tsmiRemoveImage.Text = "Удалить изображение";
            this.tsmiRemoveImage.Visible = false;
            this.tsmiRemoveImage.Click += new System.EventHandler(this.tsmiRemoveImage_Click);
            // 
            // tsmiChangeColorButton
            // 
            this.tsmiChangeColorButton.Name = "tsmiChangeColorButton";
            this.tsmiChangeColorButton.Size = new System.Drawing.Size(269, 26);
            this.tsmiChangeColorButton.Text = "Изменить цвет кнопки";
            this.tsmiChangeColorButton.Click += new System.EventHandler(this.tsmiChangeColorButton_Click);
            // 
            // tsmiChangeFontButton
            // 
            this.tsmiChangeFontButton.Name = "tsmiChangeFontButton";
            this.tsmiChangeFontButton.Size = new System.Drawing.Size(269, 26);
            this.tsmiChangeFontButton.Text = "Изменить шрифт кнопки";
            this.tsmiChangeFontButton.Click += new System.EventHandler(this.tsmiChangeFontButton_Click);
            // 
            // tsmiLine
            // 
            this.tsmiLine.Name = "tsmiLine";
            this.tsmiLine.Size = new System.Drawing.Size(266, 6);
            this.tsmiLine.Visible = false;
            // 
            // tsmiApplyForGroups
            // 
            this.tsmiApplyForGroups.Name = "tsmiApplyForGroups";
            this.tsmiApplyForGroups.Size = new System.Drawing.Size(269, 26);
            this.tsmiApplyForGroups.Text = "Применить для товаров из группы";
            this.tsmiApplyForGroups.Click += new System.EventHandler(this.UpdateDataGoods_Click);
            // 
            // tsmiApplyForAllGoods
            // 
            this.tsmiApplyForAllGoods.Image = global::LormeVan.UI.Properties.Resources.Goods;
            this.tsmiApplyForAllGoods.Name = "tsmiApplyForAllGoods";
            this.tsmiApplyForAllGoods.Size = new System.Drawing.Size(269, 26);
            this.tsmiApplyForAllGoods.Text = "Применить для всех товаров";
            this.tsmiApplyForAllGoods.Click += new System.EventHandler(this.UpdateDataGoods_Click);
            // 
            // dgvModifiers
            // 
            this.dgvModifiers.AllowUserToResizeColumns = false;
            this.dgvModifiers.AllowUserToResizeRows = false;
            this.dgvModifiers.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvModifiers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvModifiers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvModifiers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colModifierCode,
            this.colModifierName,
            this.colModifierMeasure,
            this.colModifierQuantity,
            this.colModifierMinQuantity,
            this.colModifierMaxQuantity,
            this.colModifierOpen,
            this.colModifierRemove});
            this.dgvModifiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvModifiers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvModifiers.Location = new System.Drawing.Point(0, 0);
            this.dgvModifiers.Margin = new System.Windows.Forms.Padding(0);
            this.dgvModifiers.MultiSelect = false;
            this.dgvModifiers.Name = "dgvModifiers";
            this.dgvModifiers.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvModifiers.RowHeadersVisible = false;
            this.dgvModifiers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgvModifiers.Size = new System.Drawing.Size(768, 352);
            this.dgvModifiers.TabIndex = 9;
            this.dgvModifiers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvModifiers_CellContentClick);
            this.dgvModifiers.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            // 
            // colModifierCode
            // 
            this.colModifierCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colModifierCode.DataPropertyName = "Code";
            this.colModifierCode.HeaderText = "Код";
            this.colModifierCode.MinimumWidth = 6;
            this.colModifierCode.Name = "colModifierCode";
            this.colModifierCode.Visible = false;
            // 
            // colModifierName
            // 
            this.colModifierName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colModifierName.DataPropertyName = "DisplayName";
            this.colModifierName.HeaderText = "Наименование";
            this.colModifierName.MinimumWidth = 6;
            this.colModifierName.Name = "colModifierName";
            this.colModifierName.ReadOnly = true;
            // 
            // colModifierMeasure
            // 
            this.colModifierMeasure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colModifierMeasure.DataPropertyName = "MeasureMain";
            this.colModifierMeasure.HeaderText = "Ед. изм.";
            this.colModifierMeasure.MinimumWidth = 6;
            this.colModifierMeasure.Name = "colModifierMeasure";
            this.colModifierMeasure.ReadOnly = true;
            this.colModifierMeasure.Width = 74;
            // 
            // colModifierQuantity
            // 
            this.colModifierQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colModifierQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle17.Format = "N3";
            dataGridViewCellStyle17.NullValue = null;
            this.colModifierQuantity.DefaultCellStyle = dataGridViewCellStyle17;
            this.colModifierQuantity.HeaderText = "Кол-во";
            this.colModifierQuantity.MinimumWidth = 6;
            this.colModifierQuantity.Name = "colModifierQuantity";
            this.colModifierQuantity.Width = 71;
            // 
            // colModifierMinQuantity
            // 
            this.colModifierMinQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colModifierMinQuantity.DataPropertyName = "MinQuantity";
            dataGridViewCellStyle18.Format = "N3";
            dataGridViewCellStyle18.NullValue = null;
            this.colModifierMinQuantity.DefaultCellStyle = dataGridViewCellStyle18;
            this.colModifierMinQuantity.HeaderText = "Мин. кол-во";
            this.colModifierMinQuantity.Name = "colModifierMinQuantity";
            this.colModifierMinQuantity.Width = 101;
            // 
            // colModifierMaxQuantity
            // 
            this.colModifierMaxQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colModifierMaxQuantity.DataPropertyName = "MaxQuantity";
            dataGridViewCellStyle19.Format = "N3";
            this.colModifierMaxQuantity.DefaultCellStyle = dataGridViewCellStyle19;
            this.colModifierMaxQuantity.HeaderText = "Макс. кол-во";
            this.colModifierMaxQuantity.Name = "colModifierMaxQuantity";
            this.colModifierMaxQuantity.Width = 105;
            // 
            // colModifierOpen
            // 
            this.colModifierOpen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.NullValue = "...";
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.White;
            this.colModifierOpen.DefaultCellStyle = dataGridViewCellStyle20;
            this.colModifierOpen.FillWeight = 42F;
            this.colModifierOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colModifierOpen.HeaderText = "";
            this.colModifierOpen.MinimumWidth = 42;
            this.colModifierOpen.Name = "colModifierOpen";
            this.colModifierOpen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colModifierOpen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colModifierOpen.Text = "Открыть справочник товаров";
            this.colModifierOpen.ToolTipText = "Открыть справочник товаров";
            this.colModifierOpen.Width = 42;
            // 
            // colModifierRemove
            // 
            this.colModifierRemove.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.NullValue = "X";
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.White;
            this.colModifierRemove.DefaultCellStyle = dataGridViewCellStyle21;
            this.colModifierRemove.FillWeight = 21F;
            this.colModifierRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colModifierRemove.HeaderText = "";
            this.colModifierRemove.MinimumWidth = 21;
            this.colModifierRemove.Name = "colModifierRemove";
            this.colModifierRemove.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colModifierRemove.Text = "Удалить аналог";
            this.colModifierRemove.ToolTipText = "Удалить аналог";
            this.colModifierRemove.Width = 21;
            // 
            // dgvPrices
            // 
            this.dgvPrices.AllowUserToAddRows = false;
            this.dgvPrices.AllowUserToDeleteRows = false;
            this.dgvPrices.AllowUserToResizeRows = false;
            this.dgvPrices.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvPrices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPrices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPrice,
            this.colPriceGroupName});
            this.dgvPrices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPrices.Location = new System.Drawing.Point(0, 0);
            this.dgvPrices.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPrices.MultiSelect = false;
            this.dgvPrices.Name = "dgvPrices";
            this.dgvPrices.RowHeadersVisible = false;
            this.dgvPrices.RowHeadersWidth = 25;
            this.dgvPrices.Size = new System.Drawing.Size(638, 329);
            this.dgvPrices.TabIndex = 0;
            this.dgvPrices.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPrices_CellValidating);
            this.dgvPrices.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPrices_DataError);
            this.dgvPrices.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPrices_EditingControlShowing);
            // 
            // colPrice
            // 
            this.colPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPrice.DataPropertyName = "Price";
            dataGridViewCellStyle22.Format = "C2";
            dataGridViewCellStyle22.NullValue = null;
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle22;
            this.colPrice.HeaderText = "Цена";
            this.colPrice.MaxInputLength = 255;
            this.colPrice.MinimumWidth = 6;
            this.colPrice.Name = "colPrice";
            // 
            // colPriceGroupName
            // 
            this.colPriceGroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPriceGroupName.DataPropertyName = "Name";
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colPriceGroupName.DefaultCellStyle = dataGridViewCellStyle23;
            this.colPriceGroupName.HeaderText = "Тип";
            this.colPriceGroupName.MinimumWidth = 6;
            this.colPriceGroupName.Name = "colPriceGroupName";
            this.colPriceGroupName.ReadOnly = true;
            this.colPriceGroupName.Width = 52;
            // 
            // tlpBalance
            // 
            this.tlpBalance.BackColor = System.Drawing.Color.Transparent;
            this.tlpBalance.ColumnCount = 4;
            this.tlpBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.tlpBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpBalance.Controls.Add(this.kbGetBalance, 3, 0);
            this.tlpBalance.Controls.Add(this.kryptonGroupBox1, 0, 0);
            this.tlpBalance.Controls.Add(this.kgbObjects, 1, 0);
            this.tlpBalance.Controls.Add(this.kgbOperations, 2, 0);
            this.tlpBalance.Controls.Add(this.dgvBalance, 0, 1);
            this.tlpBalance.Controls.Add(this.lblQuantityStart, 0, 2);
            this.tlpBalance.Controls.Add(this.lblQuantityEnd, 1, 2);
            this.tlpBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBalance.Location = new System.Drawing.Point(0, 0);
            this.tlpBalance.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBalance.Name = "tlpBalance";
            this.tlpBalance.RowCount = 3;
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBalance.Size = new System.Drawing.Size(608, 352);
            this.tlpBalance.TabIndex = 0;
            // 
            // kbGetBalance
            // 
            this.kbGetBalance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbGetBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kbGetBalance.Location = new System.Drawing.Point(559, 3);
            this.kbGetBalance.Name = "kbGetBalance";
            this.kbGetBalance.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbGetBalance.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbGetBalance.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbGetBalance.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom | Krypton.Toolkit.PaletteDrawBorders.Left | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbGetBalance.Size = new System.Drawing.Size(46, 46);
            this.kbGetBalance.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbGetBalance.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbGetBalance.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbGetBalance.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom | Krypton.Toolkit.PaletteDrawBorders.Left | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbGetBalance.StateCommon.Border.Rounding = 20F;
            this.kbGetBalance.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbGetBalance.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbGetBalance.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbGetBalance.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbGetBalance.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbGetBalance.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom | Krypton.Toolkit.PaletteDrawBorders.Left | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbGetBalance.StateTracking.Border.Rounding = 20F;
            this.kbGetBalance.TabIndex = 116;
            this.kbGetBalance.ToolTipValues.Description = "Сформировать отчёт по выбранным фильтрам";
            this.kbGetBalance.ToolTipValues.EnableToolTips = true;
            this.kbGetBalance.ToolTipValues.Heading = "Сформировать";
            this.kbGetBalance.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbGetBalance.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbGetBalance.Values.Image")));
            this.kbGetBalance.Values.Text = "";
            this.kbGetBalance.Click += new System.EventHandler(this.btnGetBalance_Click);
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(3, 3);
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(264, 46);
            this.kryptonGroupBox1.TabIndex = 13;
            this.kryptonGroupBox1.Values.Heading = "Период";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.kdtpStart, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kdtpEnd, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(260, 22);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // kdtpStart
            // 
            this.kdtpStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpStart.Location = new System.Drawing.Point(3, 3);
            this.kdtpStart.Name = "kdtpStart";
            this.kdtpStart.Size = new System.Drawing.Size(120, 16);
            this.kdtpStart.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kdtpStart.TabIndex = 2;
            this.kdtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // kdtpEnd
            // 
            this.kdtpEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpEnd.Location = new System.Drawing.Point(137, 3);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
		}

		#endregion
	}
}
