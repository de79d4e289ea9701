namespace LormeVan.UI
{
    partial class FDictionary
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDictionary));
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.cmsDictionary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyRecord_cms = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine0 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiBonuses = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrepayment = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFavourites = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatusRecords = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSearchYandex = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemoveRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatusVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatusInvisible = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCreateGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateSubGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRenameGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiProperiesGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGroupLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPreviewOptionsGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmAdd = new Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiCopyItem = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems2 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiFastCreate = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiFastCreateTables = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmPrint = new Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems3 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiPrintPriceList = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems4 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiPrintPriceListGroup = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiPrintPriceListAll = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiPrintPriceTagDefault = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiPrintLabelDefault = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kcmiPreview = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmOptions = new Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems5 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiVisibleGroups = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiTypes = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kcmiGroupingChanged = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems11 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiMassPriceChange = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiMinQuantityChanged = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiCalcPrice = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiDictionaries = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems10 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiPricesGroups = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiVatsGroups = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiPropertiesTypes = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiMeasures = new Krypton.Toolkit.KryptonContextMenuItem();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kdbAdd = new Krypton.Toolkit.KryptonDropButton();
            this.kbEdit = new Krypton.Toolkit.KryptonButton();
            this.kbRemove = new Krypton.Toolkit.KryptonButton();
            this.kdbPrint = new Krypton.Toolkit.KryptonDropButton();
            this.kdbOptions = new Krypton.Toolkit.KryptonDropButton();
            this.kbLoadScales = new Krypton.Toolkit.KryptonButton();
            this.kgbQuantity = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbObject = new Krypton.Toolkit.KryptonComboBox();
            this.flpSpecial = new System.Windows.Forms.FlowLayoutPanel();
            this.kbUserAccess = new Krypton.Toolkit.KryptonButton();
            this.kbRates = new Krypton.Toolkit.KryptonButton();
            this.kscMain = new Krypton.Toolkit.KryptonSplitContainer();
            this.khgDictionaryGroups = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgDictionaryGroupsArrow = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgExpandCollapse = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgTags = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tvDictionary = new LormeVan.UI.Components.TreeViewDrawMode();
            this.klbTags = new Krypton.Toolkit.KryptonListBox();
            this.kgCenter = new Krypton.Toolkit.KryptonGroup();
            this.dgwDictionary = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.kbcGroups = new Krypton.Toolkit.KryptonBreadCrumb();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ktbSearch = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSearch = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaClear = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaShowHide = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaSearchSetting = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaRefresh = new Krypton.Toolkit.ButtonSpecAny();
            this.chbHideNotQuantity = new System.Windows.Forms.CheckBox();
            this.khgDataInfo = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgDataInfoArrow = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tlpDataRight = new System.Windows.Forms.TableLayoutPanel();
            this.knQuantity = new Krypton.Navigator.KryptonNavigator();
            this.kpQuantity = new Krypton.Navigator.KryptonPage();
            this.dgwQuantities = new System.Windows.Forms.DataGridView();
            this.colObjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObjectQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kpAttributes = new Krypton.Navigator.KryptonPage();
            this.dgwAttributes = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kgbPrices = new Krypton.Toolkit.KryptonGroupBox();
            this.dgwPrices = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.khgProperties = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgProperties = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgvProperties = new System.Windows.Forms.DataGridView();
            this.colTypePropertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValueProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.khgImage = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgImageArrow = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.khgSelect = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgSelectedOpen = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgChangeQuantity = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgQuantityZero = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgwSelect = new System.Windows.Forms.DataGridView();
            this.colGoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemove = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ssDictionary = new System.Windows.Forms.StatusStrip();
            this.tsslPriceGroup = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmsDictionary.SuspendLayout();
            this.cmsGroups.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbQuantity)).BeginInit();
            this.kgbQuantity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbObject)).BeginInit();
            this.flpSpecial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kscMain)).BeginInit();
            this.kscMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgDictionaryGroups)).BeginInit();
            this.khgDictionaryGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgCenter)).BeginInit();
            this.kgCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDictionary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kbcGroups)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgDataInfo)).BeginInit();
            this.khgDataInfo.SuspendLayout();
            this.tlpDataRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpQuantity)).BeginInit();
            this.kpQuantity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwQuantities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpAttributes)).BeginInit();
            this.kpAttributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPrices)).BeginInit();
            this.kgbPrices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwPrices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgProperties)).BeginInit();
            this.khgProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgImage)).BeginInit();
            this.khgImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgSelect)).BeginInit();
            this.khgSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSelect)).BeginInit();
            this.ssDictionary.SuspendLayout();
            this.SuspendLayout();
            // 
            // ttMain
            // 
            // 
            // cmsDictionary
            // 
            this.cmsDictionary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddRecord,
            this.tsmiEditRecord,
            this.tsmiCopyRecord_cms,
            this.tsmiLine0,
            this.tsmiBonuses,
            this.tsmiPrepayment,
            this.tsmiSendSMS,
            this.tsmiLine1,
            this.tsmiFavourites,
            this.tsmiStatusRecords,
            this.tsmiCopyText,
            this.tsmiSearchYandex,
            this.tsmiLine2,
            this.tsmiRemoveRecord});
            this.cmsDictionary.Name = "cmsDictionary";
            this.cmsDictionary.Size = new System.Drawing.Size(260, 300);
            this.cmsDictionary.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDictionary_Opening);
            // 
            // tsmiAddRecord
            // 
            this.tsmiAddRecord.Name = "tsmiAddRecord";
            this.tsmiAddRecord.Size = new System.Drawing.Size(259, 22);
            this.tsmiAddRecord.Text = "Создать";
            this.tsmiAddRecord.Click += new System.EventHandler(this.tsmiAddRecord_Click);
            // 
            // tsmiEditRecord
            // 
            this.tsmiEditRecord.Name = "tsmiEditRecord";
            this.tsmiEditRecord.Size = new System.Drawing.Size(259, 22);
            this.tsmiEditRecord.Text = "Редактировать";
            this.tsmiEditRecord.Click += new System.EventHandler(this.tsmiEditRecord_Click);
            // 
            // tsmiCopyRecord_cms
            // 
            this.tsmiCopyRecord_cms.Name = "tsmiCopyRecord_cms";
            this.tsmiCopyRecord_cms.Size = new System.Drawing.Size(259, 22);
            this.tsmiCopyRecord_cms.Text = "Копировать";
            this.tsmiCopyRecord_cms.Click += new System.EventHandler(this.tsmiCopyRecord_cms_Click);
            // 
            // tsmiLine0
            // 
            this.tsmiLine0.Name = "tsmiLine0";
            this.tsmiLine0.Size = new System.Drawing.Size(256, 6);
            this.tsmiLine0.Visible = false;
            // 
            // tsmiBonuses
            // 
            this.tsmiBonuses.Name = "tsmiBonuses";
            this.tsmiBonuses.Size = new System.Drawing.Size(259, 22);
            this.tsmiBonuses.Text = "Бонусы";
            this.tsmiBonuses.Visible = false;
            this.tsmiBonuses.Click += new System.EventHandler(this.tsmiBonuses_Click);
            // 
            // tsmiPrepayment
            // 
            this.tsmiPrepayment.Name = "tsmiPrepayment";
            this.tsmiPrepayment.Size = new System.Drawing.Size(259, 22);
            this.tsmiPrepayment.Text = "Предоплата";
            this.tsmiPrepayment.Visible = false;
            this.tsmiPrepayment.Click += new System.EventHandler(this.tsmiPrepayment_Click);
            // 
            // tsmiSendSMS
            // 
            this.tsmiSendSMS.Name = "tsmiSendSMS";
            this.tsmiSendSMS.Size = new System.Drawing.Size(259, 22);
            this.tsmiSendSMS.Text = "Отправить SMS";
            this.tsmiSendSMS.Visible = false;
            this.tsmiSendSMS.Click += new System.EventHandler(this.tsmiSendSMS_Click);
            // 
            // tsmiLine1
            // 
            this.tsmiLine1.Name = "tsmiLine1";
            this.tsmiLine1.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmiFavourites
            // 
            this.tsmiFavourites.Name = "tsmiFavourites";
            this.tsmiFavourites.Size = new System.Drawing.Size(259, 22);
            this.tsmiFavourites.Text = "В избранное";
            this.tsmiFavourites.Click += new System.EventHandler(this.tsmiFavourites_Click);
            // 
            // tsmiStatusRecords
            // 
            this.tsmiStatusRecords.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStatusVisible,
            this.tsmiStatusInvisible});
            this.tsmiStatusRecords.Name = "tsmiStatusRecords";
            this.tsmiStatusRecords.Size = new System.Drawing.Size(259, 22);
            this.tsmiStatusRecords.Text = "Изменить состояние";
            // 
            // tsmiCopyText
            // 
            this.tsmiCopyText.Name = "tsmiCopyText";
            this.tsmiCopyText.Size = new System.Drawing.Size(259, 22);
            this.tsmiCopyText.Text = "Копировать текст";
            this.tsmiCopyText.Click += new System.EventHandler(this.tsmiCopyText_Click);
            // 
            // tsmiSearchYandex
            // 
            this.tsmiSearchYandex.Name = "tsmiSearchYandex";
            this.tsmiSearchYandex.Size = new System.Drawing.Size(259, 22);
            this.tsmiSearchYandex.Text = "Найти в интернете";
            this.tsmiSearchYandex.Click += new System.EventHandler(this.tsmiSearchYandex_Click);
            // 
            // tsmiLine2
            // 
            this.tsmiLine2.Name = "tsmiLine2";
            this.tsmiLine2.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmiRemoveRecord
            // 
            this.tsmiRemoveRecord.Name = "tsmiRemoveRecord";
            this.tsmiRemoveRecord.Size = new System.Drawing.Size(259, 22);
            this.tsmiRemoveRecord.Text = "Удалить";
            this.tsmiRemoveRecord.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // tsmiStatusVisible
            // 
            this.tsmiStatusVisible.Name = "tsmiStatusVisible";
            this.tsmiStatusVisible.Size = new System.Drawing.Size(180, 22);
            this.tsmiStatusVisible.Tag = "1";
            this.tsmiStatusVisible.Text = "На \"Доступен\"";
            this.tsmiStatusVisible.Click += new System.EventHandler(this.ChangeStatusVisible_Click);
            // 
            // tsmiStatusInvisible
            // 
            this.tsmiStatusInvisible.Name = "tsmiStatusInvisible";
            this.tsmiStatusInvisible.Size = new System.Drawing.Size(180, 22);
            this.tsmiStatusInvisible.Tag = "0";
            this.tsmiStatusInvisible.Text = "На \"Скрытый\"";
            this.tsmiStatusInvisible.Click += new System.EventHandler(this.ChangeStatusVisible_Click);
            // 
            // cmsGroups
            // 
            this.cmsGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreateGroup,
            this.tsmiCreateSubGroup,
            this.tsmiRenameGroup,
            this.toolStripMenuItem1,
            this.tsmiProperiesGroup,
            this.tsmiGroupLine2,
            this.tsmiPreviewOptionsGroups,
            this.tsmiRemoveGroup});
            this.cmsGroups.Name = "cmsGroups";
            this.cmsGroups.Size = new System.Drawing.Size(220, 150);
            this.cmsGroups.Opening += new System.ComponentModel.CancelEventHandler(this.cmsGroups_Opening);
            // 
            // tsmiCreateGroup
            // 
            this.tsmiCreateGroup.Name = "tsmiCreateGroup";
            this.tsmiCreateGroup.Size = new System.Drawing.Size(219, 22);
            this.tsmiCreateGroup.Text = "Создать группу";
            this.tsmiCreateGroup.Click += new System.EventHandler(this.tsmiCreateGroup_Click);
            // 
            // tsmiCreateSubGroup
            // 
            this.tsmiCreateSubGroup.Name = "tsmiCreateSubGroup";
            this.tsmiCreateSubGroup.Size = new System.Drawing.Size(219, 22);
            this.tsmiCreateSubGroup.Text = "Создать подгруппу";
            this.tsmiCreateSubGroup.Click += new System.EventHandler(this.tsmiCreateSubGroup_Click);
            // 
            // tsmiRenameGroup
            // 
            this.tsmiRenameGroup.Name = "tsmiRenameGroup";
            this.tsmiRenameGroup.Size = new System.Drawing.Size(219, 22);
            this.tsmiRenameGroup.Text = "Переименовать";
            this.tsmiRenameGroup.Click += new System.EventHandler(this.tsmiRenameGroup_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(216, 6);
            // 
            // tsmiProperiesGroup
            // 
            this.tsmiProperiesGroup.Name = "tsmiProperiesGroup";
            this.tsmiProperiesGroup.Size = new System.Drawing.Size(219, 22);
            this.tsmiProperiesGroup.Text = "Свойства";
            this.tsmiProperiesGroup.Click += new System.EventHandler(this.tsmiProperiesGroup_Click);
            // 
            // tsmiGroupLine2
            // 
            this.tsmiGroupLine2.Name = "tsmiGroupLine2";
            this.tsmiGroupLine2.Size = new System.Drawing.Size(216, 6);
            // 
            // tsmiPreviewOptionsGroups
            // 
            this.tsmiPreviewOptionsGroups.Name = "tsmiPreviewOptionsGroups";
            this.tsmiPreviewOptionsGroups.Size = new System.Drawing.Size(219, 22);
            this.tsmiPreviewOptionsGroups.Text = "Просмотр всех";
            this.tsmiPreviewOptionsGroups.Click += new System.EventHandler(this.tsmiPreviewOptionsGroups_Click);
            // 
            // tsmiRemoveGroup
            // 
            this.tsmiRemoveGroup.Name = "tsmiRemoveGroup";
            this.tsmiRemoveGroup.Size = new System.Drawing.Size(219, 22);
            this.tsmiRemoveGroup.Text = "Удалить";
            this.tsmiRemoveGroup.Click += new System.EventHandler(this.tsmiRemoveGroup_Click);
            // 
            // kcmAdd
            // 
            this.kcmAdd.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1,
            this.kryptonContextMenuSeparator1,
            this.kryptonContextMenuItems2});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiCopyItem});
            // 
            // kcmiCopyItem
            // 
            this.kcmiCopyItem.Text = "Копировать";
            // 
            // kryptonContextMenuSeparator1
            // 
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiFastCreate,
            this.kcmiFastCreateTables});
            // 
            // kcmiFastCreate
            // 
            this.kcmiFastCreate.Text = "Быстрое создание";
            // 
            // kcmiFastCreateTables
            // 
            this.kcmiFastCreateTables.Text = "Создать 10 столов";
            this.kcmiFastCreateTables.Visible = false;
            // 
            // kcmPrint
            // 
            this.kcmPrint.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3});
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiPrintPriceList,
            this.kcmiPrintPriceTagDefault,
            this.kcmiPrintLabelDefault,
            this.kryptonContextMenuSeparator2,
            this.kcmiPreview});
            // 
            // kcmiPrintPriceList
            // 
            this.kcmiPrintPriceList.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems4});
            this.kcmiPrintPriceList.Text = "Прайс-лист";
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiPrintPriceListGroup,
            this.kcmiPrintPriceListAll});
            // 
            // kcmiPrintPriceListGroup
            // 
            this.kcmiPrintPriceListGroup.Text = "Выбранная группа";
            // 
            // kcmiPrintPriceListAll
            // 
            this.kcmiPrintPriceListAll.Text = "Все товары";
            // 
            // kcmiPrintPriceTagDefault
            // 
            this.kcmiPrintPriceTagDefault.Text = "Ценник";
            // 
            // kcmiPrintLabelDefault
            // 
            this.kcmiPrintLabelDefault.Text = "Этикетка";
            // 
            // kryptonContextMenuSeparator2
            // 
            // 
            // kcmiPreview
            // 
            this.kcmiPreview.CheckOnClick = true;
            this.kcmiPreview.Text = "Предпросмотр";
            // 
            // kcmOptions
            // 
            this.kcmOptions.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems5});
            // 
            // kryptonContextMenuItems5
            // 
            this.kryptonContextMenuItems5.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiVisibleGroups,
            this.kcmiTypes,
            this.kryptonContextMenuSeparator3,
            this.kcmiGroupingChanged,
            this.kcmiDictionaries});
            // 
            // kcmiVisibleGroups
            // 
            this.kcmiVisibleGroups.Checked = true;
            this.kcmiVisibleGroups.CheckOnClick = true;
            this.kcmiVisibleGroups.Text = "По группам";
            // 
            // kcmiTypes
            // 
            this.kcmiTypes.Text = "Тип";
            this.kcmiTypes.Visible = false;
            // 
            // kryptonContextMenuSeparator3
            // 
            // 
            // kcmiGroupingChanged
            // 
            this.kcmiGroupingChanged.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems11});
            this.kcmiGroupingChanged.Text = "Групповое изменение";
            // 
            // kryptonContextMenuItems11
            // 
            this.kryptonContextMenuItems11.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiMassPriceChange,
            this.kcmiMinQuantityChanged,
            this.kcmiCalcPrice});
            // 
            // kcmiMassPriceChange
            // 
            this.kcmiMassPriceChange.Text = "Массовое изменение цен";
            // 
            // kcmiMinQuantityChanged
            // 
            this.kcmiMinQuantityChanged.Text = "Минимальные количества";
            // 
            // kcmiCalcPrice
            // 
            this.kcmiCalcPrice.Text = "Расчёт цен";
            // 
            // kcmiDictionaries
            // 
            this.kcmiDictionaries.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems10});
            this.kcmiDictionaries.Text = "Другие справочники";
            // 
            // kryptonContextMenuItems10
            // 
            this.kryptonContextMenuItems10.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiPricesGroups,
            this.kcmiVatsGroups,
            this.kcmiPropertiesTypes,
            this.kcmiMeasures});
            // 
            // kcmiPricesGroups
            // 
            this.kcmiPricesGroups.Text = "Ценовые группы";
            // 
            // kcmiVatsGroups
            // 
            this.kcmiVatsGroups.Text = "Группы НДС";
            // 
            // kcmiPropertiesTypes
            // 
            this.kcmiPropertiesTypes.Text = "Типы свойств";
            // 
            // kcmiMeasures
            // 
            this.kcmiMeasures.Text = "Единицы измерения";
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpMain.Controls.Add(this.tlpTop, 0, 0);
            this.tlpMain.SetColumnSpan(this.tlpTop, 2);
            this.tlpMain.Controls.Add(this.kscMain, 0, 1);
            this.tlpMain.Controls.Add(this.khgDataInfo, 1, 1);
            this.tlpMain.Controls.Add(this.khgSelect, 0, 2);
            this.tlpMain.SetColumnSpan(this.khgSelect, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpMain.Size = new System.Drawing.Size(1084, 539);
            this.tlpMain.TabIndex = 0;
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 3;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpTop.Controls.Add(this.flpTop, 0, 0);
            this.tlpTop.Controls.Add(this.kgbQuantity, 1, 0);
            this.tlpTop.Controls.Add(this.flpSpecial, 2, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.TabIndex = 0;
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.kdbAdd);
            this.flpTop.Controls.Add(this.kbEdit);
            this.flpTop.Controls.Add(this.kbRemove);
            this.flpTop.Controls.Add(this.kdbPrint);
            this.flpTop.Controls.Add(this.kdbOptions);
            this.flpTop.Controls.Add(this.kbLoadScales);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.flpTop.Name = "flpTop";
            this.flpTop.TabIndex = 0;
            this.flpTop.WrapContents = false;
            // 
            // kdbAdd
            // 
            this.kdbAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbAdd.KryptonContextMenu = this.kcmAdd;
            this.kdbAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kdbAdd.Name = "kdbAdd";
            this.kdbAdd.Size = new System.Drawing.Size(110, 44);
            this.kdbAdd.TabIndex = 0;
            this.kdbAdd.Values.Text = "Создать";
            this.kdbAdd.Click += new System.EventHandler(this.tsbAdd_ButtonClick);
            // 
            // kbEdit
            // 
            this.kbEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kbEdit.Name = "kbEdit";
            this.kbEdit.Size = new System.Drawing.Size(110, 44);
            this.kbEdit.TabIndex = 1;
            this.kbEdit.Values.Text = "Изменить";
            this.kbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // kbRemove
            // 
            this.kbRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbRemove.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kbRemove.Name = "kbRemove";
            this.kbRemove.Size = new System.Drawing.Size(110, 44);
            this.kbRemove.TabIndex = 2;
            this.kbRemove.Values.Text = "Удалить";
            this.kbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // kdbPrint
            // 
            this.kdbPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbPrint.KryptonContextMenu = this.kcmPrint;
            this.kdbPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kdbPrint.Name = "kdbPrint";
            this.kdbPrint.Size = new System.Drawing.Size(110, 44);
            this.kdbPrint.Splitter = false;
            this.kdbPrint.TabIndex = 3;
            this.kdbPrint.Values.Text = "Печать";
            this.kdbPrint.Visible = false;
            // 
            // kdbOptions
            // 
            this.kdbOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbOptions.KryptonContextMenu = this.kcmOptions;
            this.kdbOptions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kdbOptions.Name = "kdbOptions";
            this.kdbOptions.Size = new System.Drawing.Size(110, 44);
            this.kdbOptions.Splitter = false;
            this.kdbOptions.TabIndex = 4;
            this.kdbOptions.Values.Text = "Опции";
            // 
            // kbLoadScales
            // 
            this.kbLoadScales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbLoadScales.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kbLoadScales.Name = "kbLoadScales";
            this.kbLoadScales.Size = new System.Drawing.Size(110, 44);
            this.kbLoadScales.TabIndex = 5;
            this.kbLoadScales.Values.Text = "В весы";
            this.kbLoadScales.Visible = false;
            this.kbLoadScales.Click += new System.EventHandler(this.tsmiLoadGoodsScale_Click);
            // 
            // kgbQuantity
            // 
            this.kgbQuantity.Panel.Controls.Add(this.kcbObject);
            this.kgbQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbQuantity.Name = "kgbQuantity";
            this.kgbQuantity.TabIndex = 2;
            this.kgbQuantity.Text = "Остатки по объекту:";
            this.kgbQuantity.Visible = false;
            // 
            // kcbObject
            // 
            this.kcbObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbObject.Name = "kcbObject";
            this.kcbObject.TabIndex = 0;
            this.kcbObject.SelectionChangeCommitted += new System.EventHandler(this.cbObject_SelectionChangeCommitted);
            // 
            // flpSpecial
            // 
            this.flpSpecial.AutoSize = true;
            this.flpSpecial.Controls.Add(this.kbUserAccess);
            this.flpSpecial.Controls.Add(this.kbRates);
            this.flpSpecial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSpecial.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.flpSpecial.Name = "flpSpecial";
            this.flpSpecial.TabIndex = 3;
            this.flpSpecial.WrapContents = false;
            // 
            // kbUserAccess
            // 
            this.kbUserAccess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbUserAccess.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kbUserAccess.Name = "kbUserAccess";
            this.kbUserAccess.Size = new System.Drawing.Size(110, 44);
            this.kbUserAccess.TabIndex = 0;
            this.kbUserAccess.Values.Text = "Права доступа";
            this.kbUserAccess.Visible = false;
            this.kbUserAccess.Click += new System.EventHandler(this.tsmiUserAccess_Click);
            // 
            // kbRates
            // 
            this.kbRates.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbRates.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kbRates.Name = "kbRates";
            this.kbRates.Size = new System.Drawing.Size(110, 44);
            this.kbRates.TabIndex = 1;
            this.kbRates.Values.Text = "Тарифы";
            this.kbRates.Visible = false;
            this.kbRates.Click += new System.EventHandler(this.tsmiRates_Click);
            // 
            // kscMain
            // 
            this.kscMain.Panel1.Controls.Add(this.khgDictionaryGroups);
            this.kscMain.Panel2.Controls.Add(this.kgCenter);
            this.kscMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kscMain.Name = "kscMain";
            this.kscMain.Size = new System.Drawing.Size(878, 450);
            this.kscMain.SplitterDistance = 200;
            this.kscMain.TabIndex = 1;
            this.kscMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.kscMain_SplitterMoved);
            // 
            // khgDictionaryGroups
            // 
            this.khgDictionaryGroups.AutoCollapseArrow = false;
            this.khgDictionaryGroups.ButtonSpecs.Add(this.bshgDictionaryGroupsArrow);
            this.khgDictionaryGroups.ButtonSpecs.Add(this.bshgExpandCollapse);
            this.khgDictionaryGroups.ButtonSpecs.Add(this.bshgTags);
            this.khgDictionaryGroups.Panel.Controls.Add(this.tvDictionary);
            this.khgDictionaryGroups.Panel.Controls.Add(this.klbTags);
            this.khgDictionaryGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgDictionaryGroups.HeaderVisibleSecondary = false;
            this.khgDictionaryGroups.Name = "khgDictionaryGroups";
            this.khgDictionaryGroups.TabIndex = 0;
            this.khgDictionaryGroups.ValuesPrimary.Heading = "Группы";
            // 
            // bshgDictionaryGroupsArrow
            // 
            this.bshgDictionaryGroupsArrow.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
            this.bshgDictionaryGroupsArrow.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.bshgDictionaryGroupsArrow.Click += new System.EventHandler(this.bshgDictionaryGroupsArrow_Click);
            // 
            // bshgExpandCollapse
            // 
            this.bshgExpandCollapse.Text = "Развернуть все";
            this.bshgExpandCollapse.Type = Krypton.Toolkit.PaletteButtonSpecStyle.WorkspaceRestore;
            this.bshgExpandCollapse.Click += new System.EventHandler(this.bshgExpandCollapse_Click);
            // 
            // bshgTags
            // 
            this.bshgTags.Text = "Теги";
            this.bshgTags.Visible = false;
            this.bshgTags.Click += new System.EventHandler(this.bshgTags_Click);
            // 
            // tvDictionary
            // 
            this.tvDictionary.AllowDrop = true;
            this.tvDictionary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvDictionary.ContextMenuStrip = this.cmsGroups;
            this.tvDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDictionary.FullRowSelect = true;
            this.tvDictionary.HideSelection = false;
            this.tvDictionary.HotTracking = true;
            this.tvDictionary.Name = "tvDictionary";
            this.tvDictionary.TabIndex = 0;
            this.tvDictionary.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvDictionary_AfterLabelEdit);
            this.tvDictionary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDictionary_AfterSelect);
            this.tvDictionary.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvDictionary_Expand);
            this.tvDictionary.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tvDictionary_Expand);
            this.tvDictionary.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvDictionary_DragDrop);
            this.tvDictionary.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvDictionary_DragEnter);
            this.tvDictionary.DragOver += new System.Windows.Forms.DragEventHandler(this.tvDictionary_DragOver);
            this.tvDictionary.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvDictionary_ItemDrag);
            this.tvDictionary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvDictionary_KeyDown);
            this.tvDictionary.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tvDictionary_KeyPress);
            this.tvDictionary.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvDictionary_NodeMouseClick);
            // 
            // klbTags
            // 
            this.klbTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.klbTags.Name = "klbTags";
            this.klbTags.TabIndex = 1;
            this.klbTags.Visible = false;
            this.klbTags.SelectedValueChanged += new System.EventHandler(this.klbTags_SelectedValueChanged);
            // 
            // kgCenter
            // 
            this.kgCenter.Panel.Controls.Add(this.dgwDictionary);
            this.kgCenter.Panel.Controls.Add(this.kbcGroups);
            this.kgCenter.Panel.Controls.Add(this.panel1);
            this.kgCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgCenter.Name = "kgCenter";
            this.kgCenter.TabIndex = 0;
            // 
            // dgwDictionary
            // 
            this.dgwDictionary.AllowUserToAddRows = false;
            this.dgwDictionary.AllowUserToDeleteRows = false;
            this.dgwDictionary.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgwDictionary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwDictionary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwDictionary.Name = "dgwDictionary";
            this.dgwDictionary.ReadOnly = true;
            this.dgwDictionary.RowHeadersVisible = false;
            this.dgwDictionary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDictionary.TabIndex = 0;
            this.dgwDictionary.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwDictionary_CellMouseClick);
            this.dgwDictionary.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwDictionary_CellMouseDoubleClick);
            this.dgwDictionary.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwDictionary_CellMouseDown);
            this.dgwDictionary.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwDictionary_ColumnHeaderMouseClick);
            this.dgwDictionary.CurrentCellChanged += new System.EventHandler(this.DgwDictionary_CurrentCellChanged);
            this.dgwDictionary.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgwDictionary_DataError);
            this.dgwDictionary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgwDictionary_KeyDown);
            this.dgwDictionary.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DgwDictionary_KeyPress);
            this.dgwDictionary.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgwDictionary_RowPostPaint);
            // 
            // kbcGroups
            // 
            this.kbcGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.kbcGroups.Name = "kbcGroups";
            this.kbcGroups.Size = new System.Drawing.Size(600, 28);
            this.kbcGroups.TabIndex = 1;
            this.kbcGroups.SelectedItemChanged += new System.EventHandler(this.kbcGroups_SelectedItemChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ktbSearch);
            this.panel1.Controls.Add(this.chbHideNotQuantity);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.panel1.Size = new System.Drawing.Size(600, 28);
            this.panel1.TabIndex = 2;
            // 
            // ktbSearch
            // 
            this.ktbSearch.ButtonSpecs.Add(this.bsaSearch);
            this.ktbSearch.ButtonSpecs.Add(this.bsaClear);
            this.ktbSearch.ButtonSpecs.Add(this.bsaShowHide);
            this.ktbSearch.ButtonSpecs.Add(this.bsaSearchSetting);
            this.ktbSearch.ButtonSpecs.Add(this.bsaRefresh);
            this.ktbSearch.CueHint.CueHintText = "Поиск";
            this.ktbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbSearch.Name = "ktbSearch";
            this.ktbSearch.TabIndex = 0;
            this.ktbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
            this.ktbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            // 
            // bsaSearch
            // 
            this.bsaSearch.Text = "";
            this.bsaSearch.ToolTipTitle = "Найти";
            this.bsaSearch.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            this.bsaSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // bsaClear
            // 
            this.bsaClear.ToolTipTitle = "Очистить";
            this.bsaClear.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.bsaClear.Click += new System.EventHandler(this.btnClearSearch_Click);
            // 
            // bsaShowHide
            // 
            this.bsaShowHide.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.bsaShowHide.Text = "Скрытые";
            this.bsaShowHide.ToolTipTitle = "Показывать скрытые записи";
            this.bsaShowHide.Click += new System.EventHandler(this.bsaShowHide_Click);
            // 
            // bsaSearchSetting
            // 
            this.bsaSearchSetting.Text = "...";
            this.bsaSearchSetting.ToolTipTitle = "Настройка поиска";
            this.bsaSearchSetting.Click += new System.EventHandler(this.btnSearchOptions_Click);
            // 
            // bsaRefresh
            // 
            this.bsaRefresh.Text = "Обновить";
            this.bsaRefresh.Click += new System.EventHandler(this.bsaRefresh_Click);
            // 
            // chbHideNotQuantity
            // 
            this.chbHideNotQuantity.AutoSize = true;
            this.chbHideNotQuantity.Dock = System.Windows.Forms.DockStyle.Right;
            this.chbHideNotQuantity.Name = "chbHideNotQuantity";
            this.chbHideNotQuantity.TabIndex = 1;
            this.chbHideNotQuantity.Text = "Без учета количеств";
            this.chbHideNotQuantity.Visible = false;
            this.chbHideNotQuantity.CheckedChanged += new System.EventHandler(this.chbHideNotQuantity_CheckedChanged);
            this.chbHideNotQuantity.Click += new System.EventHandler(this.chbHideNotQuantity_Click);
            // 
            // khgDataInfo
            // 
            this.khgDataInfo.AutoCollapseArrow = false;
            this.khgDataInfo.ButtonSpecs.Add(this.bshgDataInfoArrow);
            this.khgDataInfo.Panel.Controls.Add(this.tlpDataRight);
            this.khgDataInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgDataInfo.HeaderVisibleSecondary = false;
            this.khgDataInfo.Name = "khgDataInfo";
            this.khgDataInfo.TabIndex = 2;
            this.khgDataInfo.ValuesPrimary.Heading = "Данные";
            // 
            // bshgDataInfoArrow
            // 
            this.bshgDataInfoArrow.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
            this.bshgDataInfoArrow.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.bshgDataInfoArrow.Click += new System.EventHandler(this.bshgDataInfoArrow_Click);
            // 
            // tlpDataRight
            // 
            this.tlpDataRight.ColumnCount = 1;
            this.tlpDataRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataRight.Controls.Add(this.knQuantity, 0, 0);
            this.tlpDataRight.Controls.Add(this.kgbPrices, 0, 1);
            this.tlpDataRight.Controls.Add(this.khgProperties, 0, 3);
            this.tlpDataRight.Controls.Add(this.khgImage, 0, 4);
            this.tlpDataRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDataRight.Name = "tlpDataRight";
            this.tlpDataRight.RowCount = 5;
            this.tlpDataRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDataRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDataRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpDataRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpDataRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpDataRight.TabIndex = 0;
            // 
            // knQuantity
            // 
            this.knQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knQuantity.Name = "knQuantity";
            this.knQuantity.NavigatorMode = Krypton.Navigator.NavigatorMode.BarTabGroup;
            this.knQuantity.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kpQuantity,
            this.kpAttributes});
            this.knQuantity.TabIndex = 0;
            // 
            // kpQuantity
            // 
            this.kpQuantity.Controls.Add(this.dgwQuantities);
            this.kpQuantity.Name = "kpQuantity";
            this.kpQuantity.Text = "Остатки";
            // 
            // dgwQuantities
            // 
            this.dgwQuantities.AllowUserToAddRows = false;
            this.dgwQuantities.AllowUserToDeleteRows = false;
            this.dgwQuantities.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgwQuantities.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwQuantities.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwQuantities.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colObjectName,
            this.colObjectQuantity});
            this.dgwQuantities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwQuantities.Name = "dgwQuantities";
            this.dgwQuantities.ReadOnly = true;
            this.dgwQuantities.RowHeadersVisible = false;
            this.dgwQuantities.TabIndex = 0;
            this.dgwQuantities.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwQuantities_CellMouseDoubleClick);
            // 
            // colObjectName
            // 
            this.colObjectName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colObjectName.DataPropertyName = "Object";
            this.colObjectName.HeaderText = "Объект";
            this.colObjectName.Name = "colObjectName";
            this.colObjectName.ReadOnly = true;
            // 
            // colObjectQuantity
            // 
            this.colObjectQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colObjectQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Format = "N3";
            this.colObjectQuantity.DefaultCellStyle = dataGridViewCellStyle1;
            this.colObjectQuantity.HeaderText = "Кол-во";
            this.colObjectQuantity.Name = "colObjectQuantity";
            this.colObjectQuantity.ReadOnly = true;
            // 
            // kpAttributes
            // 
            this.kpAttributes.Controls.Add(this.dgwAttributes);
            this.kpAttributes.Name = "kpAttributes";
            this.kpAttributes.Text = "Характеристики";
            this.kpAttributes.Visible = false;
            // 
            // dgwAttributes
            // 
            this.dgwAttributes.AllowUserToAddRows = false;
            this.dgwAttributes.AllowUserToDeleteRows = false;
            this.dgwAttributes.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgwAttributes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwAttributes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgwAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwAttributes.Name = "dgwAttributes";
            this.dgwAttributes.ReadOnly = true;
            this.dgwAttributes.RowHeadersVisible = false;
            this.dgwAttributes.TabIndex = 0;
            this.dgwAttributes.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwAttributes_CellMouseDoubleClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "AttributeValue";
            this.dataGridViewTextBoxColumn3.HeaderText = "Характеристика";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Quantity";
            dataGridViewCellStyle2.Format = "N3";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn4.HeaderText = "Кол-во";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // kgbPrices
            // 
            this.kgbPrices.Panel.Controls.Add(this.dgwPrices);
            this.kgbPrices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPrices.Name = "kgbPrices";
            this.kgbPrices.TabIndex = 1;
            this.kgbPrices.Values.Heading = "Все цены";
            // 
            // dgwPrices
            // 
            this.dgwPrices.AllowUserToAddRows = false;
            this.dgwPrices.AllowUserToDeleteRows = false;
            this.dgwPrices.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgwPrices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwPrices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwPrices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dgwPrices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwPrices.Name = "dgwPrices";
            this.dgwPrices.ReadOnly = true;
            this.dgwPrices.RowHeadersVisible = false;
            this.dgwPrices.TabIndex = 0;
            this.dgwPrices.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwPrices_CellMouseDoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn1.HeaderText = "ЦГ";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Price";
            dataGridViewCellStyle3.Format = "N2";
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.HeaderText = "Цена";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // khgProperties
            // 
            this.khgProperties.AutoCollapseArrow = false;
            this.khgProperties.Collapsed = true;
            this.khgProperties.ButtonSpecs.Add(this.bshgProperties);
            this.khgProperties.Panel.Controls.Add(this.dgvProperties);
            this.khgProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgProperties.HeaderVisibleSecondary = false;
            this.khgProperties.Name = "khgProperties";
            this.khgProperties.TabIndex = 3;
            this.khgProperties.ValuesPrimary.Heading = "Свойства";
            // 
            // bshgProperties
            // 
            this.bshgProperties.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            this.bshgProperties.Click += new System.EventHandler(this.bshgProperties_Click);
            // 
            // dgvProperties
            // 
            this.dgvProperties.AllowUserToAddRows = false;
            this.dgvProperties.AllowUserToDeleteRows = false;
            this.dgvProperties.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvProperties.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTypePropertyName,
            this.colValueProperty});
            this.dgvProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProperties.Name = "dgvProperties";
            this.dgvProperties.ReadOnly = true;
            this.dgvProperties.RowHeadersVisible = false;
            this.dgvProperties.TabIndex = 0;
            this.dgvProperties.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProperties_CellMouseDoubleClick);
            // 
            // colTypePropertyName
            // 
            this.colTypePropertyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colTypePropertyName.DataPropertyName = "Name";
            this.colTypePropertyName.HeaderText = "Свойство";
            this.colTypePropertyName.Name = "colTypePropertyName";
            this.colTypePropertyName.ReadOnly = true;
            // 
            // colValueProperty
            // 
            this.colValueProperty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValueProperty.DataPropertyName = "Value";
            this.colValueProperty.HeaderText = "Значение";
            this.colValueProperty.Name = "colValueProperty";
            this.colValueProperty.ReadOnly = true;
            // 
            // khgImage
            // 
            this.khgImage.AutoCollapseArrow = false;
            this.khgImage.ButtonSpecs.Add(this.bshgImageArrow);
            this.khgImage.Panel.Controls.Add(this.pbPreview);
            this.khgImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgImage.HeaderVisibleSecondary = false;
            this.khgImage.Name = "khgImage";
            this.khgImage.TabIndex = 4;
            this.khgImage.ValuesPrimary.Heading = "Изображение";
            // 
            // bshgImageArrow
            // 
            this.bshgImageArrow.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            this.bshgImageArrow.Click += new System.EventHandler(this.bshgImageArrow_Click);
            // 
            // pbPreview
            // 
            this.pbPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPreview.TabStop = false;
            this.pbPreview.Click += new System.EventHandler(this.pbPreview_Click);
            // 
            // khgSelect
            // 
            this.khgSelect.AutoCollapseArrow = false;
            this.khgSelect.Collapsed = true;
            this.khgSelect.ButtonSpecs.Add(this.bshgSelectedOpen);
            this.khgSelect.ButtonSpecs.Add(this.bshgChangeQuantity);
            this.khgSelect.ButtonSpecs.Add(this.bshgQuantityZero);
            this.khgSelect.Panel.Controls.Add(this.dgwSelect);
            this.khgSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgSelect.HeaderVisibleSecondary = false;
            this.khgSelect.Name = "khgSelect";
            this.khgSelect.TabIndex = 3;
            this.khgSelect.ValuesPrimary.Heading = "Подбор";
            // 
            // bshgSelectedOpen
            // 
            this.bshgSelectedOpen.Text = "Открыть подбор";
            this.bshgSelectedOpen.Click += new System.EventHandler(this.bshgSelectedOpen_Click);
            // 
            // bshgChangeQuantity
            // 
            this.bshgChangeQuantity.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.bshgChangeQuantity.Text = "Ввод количеств";
            // 
            // bshgQuantityZero
            // 
            this.bshgQuantityZero.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.bshgQuantityZero.Text = "Количество 0";
            this.bshgQuantityZero.ToolTipTitle = "Добавлять позиции с нулевым количеством";
            // 
            // dgwSelect
            // 
            this.dgwSelect.AllowUserToAddRows = false;
            this.dgwSelect.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgwSelect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwSelect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGoodName,
            this.colQuantity,
            this.colRemove});
            this.dgwSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwSelect.Name = "dgwSelect";
            this.dgwSelect.RowHeadersVisible = false;
            this.dgwSelect.TabIndex = 0;
            this.dgwSelect.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwSelect_CellContentClick);
            // 
            // colGoodName
            // 
            this.colGoodName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGoodName.DataPropertyName = "Good";
            this.colGoodName.HeaderText = "Наименование";
            this.colGoodName.Name = "colGoodName";
            this.colGoodName.ReadOnly = true;
            // 
            // colQuantity
            // 
            this.colQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle4.Format = "N3";
            this.colQuantity.DefaultCellStyle = dataGridViewCellStyle4;
            this.colQuantity.HeaderText = "Кол-во";
            this.colQuantity.Name = "colQuantity";
            // 
            // colRemove
            // 
            this.colRemove.HeaderText = "";
            this.colRemove.Name = "colRemove";
            this.colRemove.Text = "X";
            this.colRemove.UseColumnTextForButtonValue = true;
            this.colRemove.Width = 30;
            // 
            // ssDictionary
            // 
            this.ssDictionary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslPriceGroup});
            this.ssDictionary.Location = new System.Drawing.Point(0, 539);
            this.ssDictionary.Name = "ssDictionary";
            this.ssDictionary.Size = new System.Drawing.Size(1084, 22);
            this.ssDictionary.TabIndex = 1;
            // 
            // tsslPriceGroup
            // 
            this.tsslPriceGroup.Name = "tsslPriceGroup";
            this.tsslPriceGroup.Size = new System.Drawing.Size(30, 17);
            this.tsslPriceGroup.Text = "ЦГ:";
            this.tsslPriceGroup.Visible = false;
            // 
            // FDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 561);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.ssDictionary);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "FDictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Справочник";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FDictionary_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FDictionary_FormClosing);
            this.Load += new System.EventHandler(this.FDictionary_Load);
            this.ssDictionary.ResumeLayout(false);
            this.ssDictionary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSelect)).EndInit();
            this.khgSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.khgImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProperties)).EndInit();
            this.khgProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwPrices)).EndInit();
            this.kgbPrices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPrices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwAttributes)).EndInit();
            this.kpAttributes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwQuantities)).EndInit();
            this.kpQuantity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knQuantity)).EndInit();
            this.tlpDataRight.ResumeLayout(false);
            this.khgDataInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDataInfo)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kbcGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDictionary)).EndInit();
            this.kgCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgCenter)).EndInit();
            this.khgDictionaryGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDictionaryGroups)).EndInit();
            this.kscMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kscMain)).EndInit();
            this.flpSpecial.ResumeLayout(false);
            this.flpSpecial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbObject)).EndInit();
            this.kgbQuantity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbQuantity)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.tlpTop.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.cmsGroups.ResumeLayout(false);
            this.cmsDictionary.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
