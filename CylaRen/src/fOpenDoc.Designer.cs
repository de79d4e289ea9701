namespace CylaRen
{
    partial class fOpenDoc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fOpenDoc));
            this.kcmOptions = new Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems6 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuHeading1 = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmchbVatSupplier = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiVatOutFromVatIn = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuHeading2 = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmchbGroupGTIN = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kcmchbSelectFromArticleSupplier = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmchbSaveArticleSupplier = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kcmhSelectGood = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmiSelectGoodEAN = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiIgnoreGTIN = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmhOtherOptions = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmiCheckExcises = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmhBarcodes = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmiGTINtoEAN = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiEANtoEAN = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiGenerateEAN = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmhFiles = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmiCreateFileExcises = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiCheckExciseFromFile = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmhPurchaseEgais = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmiIsEgaisSign0 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiIsEgaisJoinDocs = new Krypton.Toolkit.KryptonContextMenuItem();
            this.cmsSelectGoodType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiTabaco = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShoes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOther = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBeer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDraftBeer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNoMark = new System.Windows.Forms.ToolStripMenuItem();
            this.kryptonContextMenuHeading3 = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuHeading4 = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuSeparator1 = new Krypton.Toolkit.KryptonContextMenuSeparator();
            this.cmsGoodOption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiGenerateWeightBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpTop1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSupplAddressTxt = new System.Windows.Forms.Label();
            this.lblSupplAddress = new System.Windows.Forms.Label();
            this.lblSuppKPPTxt = new System.Windows.Forms.Label();
            this.lblSuppKPP = new System.Windows.Forms.Label();
            this.lblSuppINNTxt = new System.Windows.Forms.Label();
            this.lblSuppINN = new System.Windows.Forms.Label();
            this.lblSupplTxt = new System.Windows.Forms.Label();
            this.lblSuppl = new System.Windows.Forms.Label();
            this.btnCheckExcise = new System.Windows.Forms.Button();
            this.krhgExcises = new Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgvMarksTTN = new System.Windows.Forms.DataGridView();
            this.Excise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pBtns = new System.Windows.Forms.Panel();
            this.btnSearhGoodForName = new System.Windows.Forms.Button();
            this.btnApprove = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.kdbSettings = new Krypton.Toolkit.KryptonDropButton();
            this.lblJoinDoc = new System.Windows.Forms.Label();
            this.lblInfoText = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblNameFromDoc = new System.Windows.Forms.Label();
            this.khgMain = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgSumDoc = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgSumVAT = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgRowCount = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgGoodCount = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgDateDoc = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgOrganizationDoc = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgvGoods = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.kryptonContextMenuCheckBox1 = new Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsSelectGoodType.SuspendLayout();
            this.cmsGoodOption.SuspendLayout();
            this.tlpTop1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.krhgExcises)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.krhgExcises.Panel)).BeginInit();
            this.krhgExcises.Panel.SuspendLayout();
            this.krhgExcises.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarksTTN)).BeginInit();
            this.pBtns.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgMain.Panel)).BeginInit();
            this.khgMain.Panel.SuspendLayout();
            this.khgMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // kcmOptions
            // 
            this.kcmOptions.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems6});
            // 
            // kryptonContextMenuItems6
            // 
            this.kryptonContextMenuItems6.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuHeading1,
            this.kcmchbVatSupplier,
            this.kcmiVatOutFromVatIn,
            this.kryptonContextMenuHeading2,
            this.kcmchbGroupGTIN,
            this.kryptonContextMenuSeparator2,
            this.kcmchbSelectFromArticleSupplier,
            this.kcmchbSaveArticleSupplier,
            this.kryptonContextMenuSeparator3,
            this.kcmhSelectGood,
            this.kcmiSelectGoodEAN,
            this.kcmiIgnoreGTIN,
            this.kcmhOtherOptions,
            this.kcmiCheckExcises,
            this.kcmhBarcodes,
            this.kcmiGTINtoEAN,
            this.kcmiEANtoEAN,
            this.kcmiGenerateEAN,
            this.kcmhFiles,
            this.kcmiCreateFileExcises,
            this.kcmiCheckExciseFromFile,
            this.kcmhPurchaseEgais,
            this.kcmiIsEgaisSign0,
            this.kcmiIsEgaisJoinDocs});
            this.kryptonContextMenuItems6.StandardStyle = false;
            // 
            // kryptonContextMenuHeading1
            // 
            this.kryptonContextMenuHeading1.ExtraText = "";
            this.kryptonContextMenuHeading1.Text = "Входящий НДС";
            // 
            // kcmchbVatSupplier
            // 
            this.kcmchbVatSupplier.Checked = true;
            this.kcmchbVatSupplier.CheckOnClick = true;
            this.kcmchbVatSupplier.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kcmchbVatSupplier.Text = "Входящий НДС из документа";
            // 
            // kcmiVatOutFromVatIn
            // 
            this.kcmiVatOutFromVatIn.ExtraText = "Применить для всех товаров в документе исходящий НДС равный входящему НДС";
            this.kcmiVatOutFromVatIn.Text = "Исходящий НДС = Входящий НДС";
            this.kcmiVatOutFromVatIn.Click += new System.EventHandler(this.kcmiVatOutFromVatIn_Click);
            // 
            // kryptonContextMenuHeading2
            // 
            this.kryptonContextMenuHeading2.ExtraText = "";
            this.kryptonContextMenuHeading2.Text = "Товар";
            // 
            // kcmchbGroupGTIN
            // 
            this.kcmchbGroupGTIN.CheckOnClick = true;
            this.kcmchbGroupGTIN.ExtraText = "Если в документе присутствуют товары с одинаковым GTIN,  \r\nто они после содания будут объединены в один  \r\nПрименимо для новых товаров";
            this.kcmchbGroupGTIN.Text = "Группировать по GTIN";
            // 
            // kcmchbSelectFromArticleSupplier
            // 
            this.kcmchbSelectFromArticleSupplier.CheckOnClick = true;
            this.kcmchbSelectFromArticleSupplier.ExtraText = "Выполнять поиск по артикулу поставщика, если товар не найден по GTIN";
            this.kcmchbSelectFromArticleSupplier.Text = "Определять товар по артикулу поставщика";
            // 
            // kcmchbSaveArticleSupplier
            // 
            this.kcmchbSaveArticleSupplier.CheckOnClick = true;
            this.kcmchbSaveArticleSupplier.ExtraText = "Записывать артикул поставщика в товар\r\nЗапись будет выполнена только в случае, если артикул товара был пустой.";
            this.kcmchbSaveArticleSupplier.Text = "Сохранять артикул поставщика";
            // 
            // kcmhSelectGood
            // 
            this.kcmhSelectGood.ExtraText = "";
            this.kcmhSelectGood.Text = "Определение товара";
            this.kcmhSelectGood.Visible = false;
            // 
            // kcmiSelectGoodEAN
            // 
            this.kcmiSelectGoodEAN.ExtraText = "При считывании товара будет происходить \r\nпоиск товара в базе данных";
            this.kcmiSelectGoodEAN.Image = ((System.Drawing.Image)(resources.GetObject("kcmiSelectGoodEAN.Image")));
            this.kcmiSelectGoodEAN.Text = "По считанному ШК";
            this.kcmiSelectGoodEAN.Visible = false;
            this.kcmiSelectGoodEAN.Click += new System.EventHandler(this.kcmiSelectGoodEAN_Click);
            // 
            // kcmiIgnoreGTIN
            // 
            this.kcmiIgnoreGTIN.Enabled = false;
            this.kcmiIgnoreGTIN.ExtraText = "При нахождении товара по штрихкоду и различным GTIN в документе и товаре \r\nGTIN найденного товара будет заменен";
            this.kcmiIgnoreGTIN.Image = ((System.Drawing.Image)(resources.GetObject("kcmiIgnoreGTIN.Image")));
            this.kcmiIgnoreGTIN.Text = "Игнорировать разные GTIN при совпадении по ШК ";
            this.kcmiIgnoreGTIN.Visible = false;
            this.kcmiIgnoreGTIN.Click += new System.EventHandler(this.kcmiIgnoreGTIN_Click);
            // 
            // kcmhOtherOptions
            // 
            this.kcmhOtherOptions.ExtraText = "";
            this.kcmhOtherOptions.Text = "Специальные возможности";
            // 
            // kcmiCheckExcises
            // 
            this.kcmiCheckExcises.Image = ((System.Drawing.Image)(resources.GetObject("kcmiCheckExcises.Image")));
            this.kcmiCheckExcises.Text = "Проверка марок в ГИС МТ";
            this.kcmiCheckExcises.Click += new System.EventHandler(this.kcniCheckExcises_Click);
            // 
            // kcmhBarcodes
            // 
            this.kcmhBarcodes.ExtraText = "";
            this.kcmhBarcodes.Text = "Штрихкода";
            // 
            // kcmiGTINtoEAN
            // 
            this.kcmiGTINtoEAN.ExtraText = "Товарам, которые не определились по GTIN в документе \r\nбудут присвоены ШК на основании GTIN";
            this.kcmiGTINtoEAN.Image = ((System.Drawing.Image)(resources.GetObject("kcmiGTINtoEAN.Image")));
            this.kcmiGTINtoEAN.Text = "Применить штрихкод из GTIN";
            this.kcmiGTINtoEAN.Click += new System.EventHandler(this.kcmiGTINtoEAN_Click);
            // 
            // kcmiEANtoEAN
            // 
            this.kcmiEANtoEAN.ExtraText = "Товарам, которые не определились по GTIN в документе \r\nбудут присвоены ШК на основании штрихкода поставщика ";
            this.kcmiEANtoEAN.Text = "Применить штрихкод из ШК поставщика";
            this.kcmiEANtoEAN.Click += new System.EventHandler(this.kcmiEANtoEAN_Click);
            // 
            // kcmiGenerateEAN
            // 
            this.kcmiGenerateEAN.ExtraText = "Товарам, которые не определились по GTIN в документе,  \r\nбудут сгенерированы новые штрихкода";
            this.kcmiGenerateEAN.Image = ((System.Drawing.Image)(resources.GetObject("kcmiGenerateEAN.Image")));
            this.kcmiGenerateEAN.Text = "Генерация штрихкодов";
            this.kcmiGenerateEAN.Click += new System.EventHandler(this.kcmiGenerateEAN_Click);
            // 
            // kcmhFiles
            // 
            this.kcmhFiles.ExtraText = "";
            this.kcmhFiles.Text = "Файлы";
            // 
            // kcmiCreateFileExcises
            // 
            this.kcmiCreateFileExcises.ExtraText = "Создать файл с марками из документа для проверки в uScan";
            this.kcmiCreateFileExcises.Text = "Создать файл для проверки";
            this.kcmiCreateFileExcises.Click += new System.EventHandler(this.kcmiCreateFileExcises_Click);
            // 
            // kcmiCheckExciseFromFile
            // 
            this.kcmiCheckExciseFromFile.ExtraText = "Загрузить файл с считанными марками и сверить с документом";
            this.kcmiCheckExciseFromFile.Text = "Сверить марки";
            this.kcmiCheckExciseFromFile.Click += new System.EventHandler(this.kcmiCheckExciseFromFile_Click);
            // 
            // kcmhPurchaseEgais
            // 
            this.kcmhPurchaseEgais.ExtraText = "";
            this.kcmhPurchaseEgais.Text = "Приход совместно с ЕГАИС";
            // 
            // kcmiIsEgaisSign0
            // 
            this.kcmiIsEgaisSign0.ExtraText = "Указать какие товары не принимать, были приняты по ЕГАИС";
            this.kcmiIsEgaisSign0.Text = "Не принимать товары";
            this.kcmiIsEgaisSign0.Click += new System.EventHandler(this.kcmiIsEgaisSign0_Click);
            // 
            // kcmiIsEgaisJoinDocs
            // 
            this.kcmiIsEgaisJoinDocs.ExtraText = "Выбрать документ прихода ЕГАИС и объединить их в один";
            this.kcmiIsEgaisJoinDocs.Text = "Объединить накладные";
            this.kcmiIsEgaisJoinDocs.Click += new System.EventHandler(this.kcmiIsEgaisJoinDocs_Click);
            // 
            // cmsSelectGoodType
            // 
            this.cmsSelectGoodType.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsSelectGoodType.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsSelectGoodType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTabaco,
            this.tsmiShoes,
            this.tsmiOther,
            this.tsmiBeer,
            this.tsmiDraftBeer,
            this.tsmiNoMark});
            this.cmsSelectGoodType.Name = "cmsSelectGoodType";
            this.cmsSelectGoodType.Size = new System.Drawing.Size(199, 160);
            // 
            // tsmiTabaco
            // 
            this.tsmiTabaco.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTabaco.Image")));
            this.tsmiTabaco.Name = "tsmiTabaco";
            this.tsmiTabaco.Size = new System.Drawing.Size(198, 26);
            this.tsmiTabaco.Tag = "5";
            this.tsmiTabaco.Text = "Табак";
            this.tsmiTabaco.Click += new System.EventHandler(this.tsmiSelectType_click);
            // 
            // tsmiShoes
            // 
            this.tsmiShoes.Image = ((System.Drawing.Image)(resources.GetObject("tsmiShoes.Image")));
            this.tsmiShoes.Name = "tsmiShoes";
            this.tsmiShoes.Size = new System.Drawing.Size(198, 26);
            this.tsmiShoes.Tag = "1520";
            this.tsmiShoes.Text = "Обувь";
            this.tsmiShoes.Click += new System.EventHandler(this.tsmiSelectType_click);
            // 
            // tsmiOther
            // 
            this.tsmiOther.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOther.Image")));
            this.tsmiOther.Name = "tsmiOther";
            this.tsmiOther.Size = new System.Drawing.Size(198, 26);
            this.tsmiOther.Tag = "3";
            this.tsmiOther.Text = "Общее";
            this.tsmiOther.Click += new System.EventHandler(this.tsmiSelectType_click);
            // 
            // tsmiBeer
            // 
            this.tsmiBeer.Image = ((System.Drawing.Image)(resources.GetObject("tsmiBeer.Image")));
            this.tsmiBeer.Name = "tsmiBeer";
            this.tsmiBeer.Size = new System.Drawing.Size(198, 26);
            this.tsmiBeer.Tag = "111";
            this.tsmiBeer.Text = "Пиво";
            this.tsmiBeer.Click += new System.EventHandler(this.tsmiSelectType_click);
            // 
            // tsmiDraftBeer
            // 
            this.tsmiDraftBeer.Image = ((System.Drawing.Image)(resources.GetObject("tsmiDraftBeer.Image")));
            this.tsmiDraftBeer.Name = "tsmiDraftBeer";
            this.tsmiDraftBeer.Size = new System.Drawing.Size(198, 26);
            this.tsmiDraftBeer.Tag = "112";
            this.tsmiDraftBeer.Text = "Разливное пиво";
            this.tsmiDraftBeer.Click += new System.EventHandler(this.tsmiSelectType_click);
            // 
            // tsmiNoMark
            // 
            this.tsmiNoMark.Image = ((System.Drawing.Image)(resources.GetObject("tsmiNoMark.Image")));
            this.tsmiNoMark.Name = "tsmiNoMark";
            this.tsmiNoMark.Size = new System.Drawing.Size(198, 26);
            this.tsmiNoMark.Tag = "0";
            this.tsmiNoMark.Text = "Не используется";
            this.tsmiNoMark.Click += new System.EventHandler(this.tsmiSelectType_click);
            // 
            // kryptonContextMenuHeading3
            // 
            this.kryptonContextMenuHeading3.ExtraText = "";
            this.kryptonContextMenuHeading3.Text = "Определение товара по штрихкоду";
            // 
            // kryptonContextMenuHeading4
            // 
            this.kryptonContextMenuHeading4.ExtraText = "";
            this.kryptonContextMenuHeading4.Text = "Определение товара по штрихкоду";
            // 
            // cmsGoodOption
            // 
            this.cmsGoodOption.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsGoodOption.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsGoodOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGenerateWeightBarcode});
            this.cmsGoodOption.Name = "cmsGoodOption";
            this.cmsGoodOption.Size = new System.Drawing.Size(310, 28);
            // 
            // tsmiGenerateWeightBarcode
            // 
            this.tsmiGenerateWeightBarcode.Name = "tsmiGenerateWeightBarcode";
            this.tsmiGenerateWeightBarcode.Size = new System.Drawing.Size(309, 24);
            this.tsmiGenerateWeightBarcode.Text = "Генерировать весовой штрихкод";
            this.tsmiGenerateWeightBarcode.Click += new System.EventHandler(this.tsmiGenerateWeightBarcode_Click);
            // 
            // tlpTop1
            // 
            this.tlpTop1.ColumnCount = 8;
            this.tlpMain.SetColumnSpan(this.tlpTop1, 2);
            this.tlpTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTop1.Controls.Add(this.lblSupplAddressTxt, 7, 0);
            this.tlpTop1.Controls.Add(this.lblSupplAddress, 6, 0);
            this.tlpTop1.Controls.Add(this.lblSuppKPPTxt, 5, 0);
            this.tlpTop1.Controls.Add(this.lblSuppKPP, 4, 0);
            this.tlpTop1.Controls.Add(this.lblSuppINNTxt, 3, 0);
            this.tlpTop1.Controls.Add(this.lblSuppINN, 2, 0);
            this.tlpTop1.Controls.Add(this.lblSupplTxt, 1, 0);
            this.tlpTop1.Controls.Add(this.lblSuppl, 0, 0);
            this.tlpTop1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop1.Location = new System.Drawing.Point(0, 0);
            this.tlpTop1.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop1.Name = "tlpTop1";
            this.tlpTop1.RowCount = 1;
            this.tlpTop1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop1.Size = new System.Drawing.Size(1119, 22);
            this.tlpTop1.TabIndex = 27;
            // 
            // lblSupplAddressTxt
            // 
            this.lblSupplAddressTxt.AutoSize = true;
            this.lblSupplAddressTxt.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSupplAddressTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSupplAddressTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupplAddressTxt.Font = new System.Drawing.Font("Century Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSupplAddressTxt.Location = new System.Drawing.Point(733, 0);
            this.lblSupplAddressTxt.Margin = new System.Windows.Forms.Padding(0);
            this.lblSupplAddressTxt.Name = "lblSupplAddressTxt";
            this.lblSupplAddressTxt.Size = new System.Drawing.Size(386, 22);
            this.lblSupplAddressTxt.TabIndex = 111;
            this.lblSupplAddressTxt.Text = "Адрес";
            this.lblSupplAddressTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplAddress
            // 
            this.lblSupplAddress.AutoSize = true;
            this.lblSupplAddress.BackColor = System.Drawing.Color.DarkOrange;
            this.lblSupplAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSupplAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupplAddress.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSupplAddress.ForeColor = System.Drawing.Color.White;
            this.lblSupplAddress.Location = new System.Drawing.Point(664, 0);
            this.lblSupplAddress.Margin = new System.Windows.Forms.Padding(0);
            this.lblSupplAddress.Name = "lblSupplAddress";
            this.lblSupplAddress.Size = new System.Drawing.Size(69, 22);
            this.lblSupplAddress.TabIndex = 110;
            this.lblSupplAddress.Text = "Адрес";
            this.lblSupplAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSuppKPPTxt
            // 
            this.lblSuppKPPTxt.AutoSize = true;
            this.lblSuppKPPTxt.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSuppKPPTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSuppKPPTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSuppKPPTxt.Font = new System.Drawing.Font("Century Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSuppKPPTxt.Location = new System.Drawing.Point(628, 0);
            this.lblSuppKPPTxt.Margin = new System.Windows.Forms.Padding(0);
            this.lblSuppKPPTxt.Name = "lblSuppKPPTxt";
            this.lblSuppKPPTxt.Size = new System.Drawing.Size(36, 22);
            this.lblSuppKPPTxt.TabIndex = 3;
            this.lblSuppKPPTxt.Text = "КПП";
            this.lblSuppKPPTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSuppKPP
            // 
            this.lblSuppKPP.AutoSize = true;
            this.lblSuppKPP.BackColor = System.Drawing.Color.DarkOrange;
            this.lblSuppKPP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSuppKPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSuppKPP.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSuppKPP.ForeColor = System.Drawing.Color.White;
            this.lblSuppKPP.Location = new System.Drawing.Point(582, 0);
            this.lblSuppKPP.Margin = new System.Windows.Forms.Padding(0);
            this.lblSuppKPP.Name = "lblSuppKPP";
            this.lblSuppKPP.Size = new System.Drawing.Size(46, 22);
            this.lblSuppKPP.TabIndex = 3;
            this.lblSuppKPP.Text = "КПП";
            this.lblSuppKPP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSuppINNTxt
            // 
            this.lblSuppINNTxt.AutoSize = true;
            this.lblSuppINNTxt.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSuppINNTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSuppINNTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSuppINNTxt.Font = new System.Drawing.Font("Century Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSuppINNTxt.Location = new System.Drawing.Point(544, 0);
            this.lblSuppINNTxt.Margin = new System.Windows.Forms.Padding(0);
            this.lblSuppINNTxt.Name = "lblSuppINNTxt";
            this.lblSuppINNTxt.Size = new System.Drawing.Size(38, 22);
            this.lblSuppINNTxt.TabIndex = 1;
            this.lblSuppINNTxt.Text = "ИНН";
            this.lblSuppINNTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSuppINN
            // 
            this.lblSuppINN.AutoSize = true;
            this.lblSuppINN.BackColor = System.Drawing.Color.DarkOrange;
            this.lblSuppINN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSuppINN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSuppINN.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSuppINN.ForeColor = System.Drawing.Color.White;
            this.lblSuppINN.Location = new System.Drawing.Point(495, 0);
            this.lblSuppINN.Margin = new System.Windows.Forms.Padding(0);
            this.lblSuppINN.Name = "lblSuppINN";
            this.lblSuppINN.Size = new System.Drawing.Size(49, 22);
            this.lblSuppINN.TabIndex = 0;
            this.lblSuppINN.Text = "ИНН";
            this.lblSuppINN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplTxt
            // 
            this.lblSupplTxt.AutoSize = true;
            this.lblSupplTxt.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSupplTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSupplTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupplTxt.Font = new System.Drawing.Font("Century Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSupplTxt.Location = new System.Drawing.Point(109, 0);
            this.lblSupplTxt.Margin = new System.Windows.Forms.Padding(0);
            this.lblSupplTxt.Name = "lblSupplTxt";
            this.lblSupplTxt.Size = new System.Drawing.Size(386, 22);
            this.lblSupplTxt.TabIndex = 109;
            this.lblSupplTxt.Text = "Поставщик";
            this.lblSupplTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSuppl
            // 
            this.lblSuppl.AutoSize = true;
            this.lblSuppl.BackColor = System.Drawing.Color.DarkOrange;
            this.lblSuppl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSuppl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSuppl.Font = new System.Drawing.Font("Century Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSuppl.ForeColor = System.Drawing.Color.White;
            this.lblSuppl.Location = new System.Drawing.Point(0, 0);
            this.lblSuppl.Margin = new System.Windows.Forms.Padding(0);
            this.lblSuppl.Name = "lblSuppl";
            this.lblSuppl.Size = new System.Drawing.Size(109, 22);
            this.lblSuppl.TabIndex = 108;
            this.lblSuppl.Text = "Поставщик";
            this.lblSuppl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCheckExcise
            // 
            this.btnCheckExcise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckExcise.BackColor = System.Drawing.Color.DarkOrange;
            this.btnCheckExcise.FlatAppearance.BorderSize = 0;
            this.btnCheckExcise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckExcise.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCheckExcise.ForeColor = System.Drawing.Color.White;
            this.btnCheckExcise.Location = new System.Drawing.Point(1089, 677);
            this.btnCheckExcise.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheckExcise.Name = "btnCheckExcise";
            this.btnCheckExcise.Size = new System.Drawing.Size(30, 31);
            this.btnCheckExcise.TabIndex = 8;
            this.btnCheckExcise.Text = "Проверка марок";
            this.btnCheckExcise.UseVisualStyleBackColor = false;
            this.btnCheckExcise.Visible = false;
            // 
            // krhgExcises
            // 
            this.krhgExcises.AutoCollapseArrow = false;
            this.krhgExcises.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.krhgExcises.Collapsed = true;
            this.krhgExcises.Dock = System.Windows.Forms.DockStyle.Fill;
            this.krhgExcises.HeaderPositionPrimary = Krypton.Toolkit.VisualOrientation.Right;
            this.krhgExcises.Location = new System.Drawing.Point(1089, 53);
            this.krhgExcises.Margin = new System.Windows.Forms.Padding(0);
            this.krhgExcises.Name = "krhgExcises";
            this.krhgExcises.PaletteMode = Krypton.Toolkit.PaletteMode.Inherit;
            // 
            // krhgExcises.Panel
            // 
            this.krhgExcises.Panel.Controls.Add(this.dgvMarksTTN);
            this.tlpMain.SetRowSpan(this.krhgExcises, 2);
            this.krhgExcises.Size = new System.Drawing.Size(30, 624);
            this.krhgExcises.StateCommon.HeaderPrimary.Content.LongText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krhgExcises.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krhgExcises.TabIndex = 25;
            this.krhgExcises.ValuesPrimary.Heading = "Просмотреть марки";
            this.krhgExcises.ValuesPrimary.Image = null;
            this.krhgExcises.ValuesSecondary.Heading = "";
            this.krhgExcises.Click += new System.EventHandler(this.krhgExcises_Click);
            this.krhgExcises.Paint += new System.Windows.Forms.PaintEventHandler(this.krhgExcises_Paint);
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.buttonSpecHeaderGroup1.UniqueName = "05d282ca398a47b0af2d1c203c2ee817";
            // 
            // dgvMarksTTN
            // 
            this.dgvMarksTTN.AllowUserToAddRows = false;
            this.dgvMarksTTN.AllowUserToDeleteRows = false;
            this.dgvMarksTTN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMarksTTN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMarksTTN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Excise});
            this.dgvMarksTTN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMarksTTN.Location = new System.Drawing.Point(0, 0);
            this.dgvMarksTTN.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMarksTTN.Name = "dgvMarksTTN";
            this.dgvMarksTTN.ReadOnly = true;
            this.dgvMarksTTN.RowHeadersVisible = false;
            this.dgvMarksTTN.RowHeadersWidth = 51;
            this.dgvMarksTTN.RowTemplate.Height = 24;
            this.dgvMarksTTN.Size = new System.Drawing.Size(148, 87);
            this.dgvMarksTTN.TabIndex = 6;
            // 
            // Excise
            // 
            this.Excise.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Excise.DataPropertyName = "Excise";
            this.Excise.HeaderText = "Марка";
            this.Excise.MinimumWidth = 6;
            this.Excise.Name = "Excise";
            this.Excise.ReadOnly = true;
            // 
            // pBtns
            // 
            this.pBtns.BackColor = System.Drawing.Color.White;
            this.pBtns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpMain.SetColumnSpan(this.pBtns, 2);
            this.pBtns.Controls.Add(this.btnSearhGoodForName);
            this.pBtns.Controls.Add(this.btnApprove);
            this.pBtns.Controls.Add(this.btnReject);
            this.pBtns.Controls.Add(this.kdbSettings);
            this.pBtns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBtns.Location = new System.Drawing.Point(0, 708);
            this.pBtns.Margin = new System.Windows.Forms.Padding(0);
            this.pBtns.Name = "pBtns";
            this.pBtns.Size = new System.Drawing.Size(1119, 50);
            this.pBtns.TabIndex = 31;
            // 
            // btnSearhGoodForName
            // 
            this.btnSearhGoodForName.BackColor = System.Drawing.Color.Chocolate;
            this.btnSearhGoodForName.FlatAppearance.BorderSize = 0;
            this.btnSearhGoodForName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearhGoodForName.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSearhGoodForName.ForeColor = System.Drawing.Color.White;
            this.btnSearhGoodForName.Location = new System.Drawing.Point(155, 2);
            this.btnSearhGoodForName.Name = "btnSearhGoodForName";
            this.btnSearhGoodForName.Size = new System.Drawing.Size(252, 44);
            this.btnSearhGoodForName.TabIndex = 11;
            this.btnSearhGoodForName.Text = "Проверить совпадение по имени для выбранного товара";
            this.btnSearhGoodForName.UseVisualStyleBackColor = false;
            this.btnSearhGoodForName.Click += new System.EventHandler(this.btnSearhGoodForName_Click);
            // 
            // btnApprove
            // 
            this.btnApprove.BackColor = System.Drawing.Color.DarkOrange;
            this.btnApprove.FlatAppearance.BorderSize = 0;
            this.btnApprove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApprove.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnApprove.ForeColor = System.Drawing.Color.White;
            this.btnApprove.Location = new System.Drawing.Point(2, 2);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(151, 44);
            this.btnApprove.TabIndex = 6;
            this.btnApprove.Text = "Одобрить";
            this.btnApprove.UseVisualStyleBackColor = false;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnReject
            // 
            this.btnReject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReject.BackColor = System.Drawing.Color.Gray;
            this.btnReject.FlatAppearance.BorderSize = 0;
            this.btnReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReject.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnReject.ForeColor = System.Drawing.Color.White;
            this.btnReject.Location = new System.Drawing.Point(934, 2);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(181, 44);
            this.btnReject.TabIndex = 7;
            this.btnReject.Text = "Отклонить";
            this.btnReject.UseVisualStyleBackColor = false;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // kdbSettings
            // 
            this.kdbSettings.ButtonStyle = Krypton.Toolkit.ButtonStyle.Custom3;
            this.kdbSettings.DropDownOrientation = Krypton.Toolkit.VisualOrientation.Top;
            this.kdbSettings.KryptonContextMenu = this.kcmOptions;
            this.kdbSettings.Location = new System.Drawing.Point(409, 2);
            this.kdbSettings.Name = "kdbSettings";
            this.kdbSettings.OverrideDefault.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kdbSettings.OverrideDefault.Back.Color2 = System.Drawing.Color.Goldenrod;
            this.kdbSettings.OverrideDefault.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kdbSettings.OverrideFocus.Back.Color1 = System.Drawing.Color.DarkGoldenrod;
            this.kdbSettings.OverrideFocus.Back.Color2 = System.Drawing.Color.DarkGoldenrod;
            this.kdbSettings.OverrideFocus.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kdbSettings.Size = new System.Drawing.Size(161, 44);
            this.kdbSettings.Splitter = false;
            this.kdbSettings.StateCommon.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kdbSettings.StateCommon.Back.Color2 = System.Drawing.Color.Goldenrod;
            this.kdbSettings.StateCommon.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kdbSettings.StateCommon.Border.Color1 = System.Drawing.Color.DarkGoldenrod;
            this.kdbSettings.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kdbSettings.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kdbSettings.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kdbSettings.StateNormal.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kdbSettings.StateNormal.Back.Color2 = System.Drawing.Color.Goldenrod;
            this.kdbSettings.StateNormal.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kdbSettings.StatePressed.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kdbSettings.StatePressed.Back.Color2 = System.Drawing.Color.Goldenrod;
            this.kdbSettings.StatePressed.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kdbSettings.StateTracking.Back.Color1 = System.Drawing.Color.Goldenrod;
            this.kdbSettings.StateTracking.Back.Color2 = System.Drawing.Color.Goldenrod;
            this.kdbSettings.StateTracking.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kdbSettings.TabIndex = 33;
            this.kdbSettings.Values.Text = "Опции";
            // 
            // lblJoinDoc
            // 
            this.lblJoinDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblJoinDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblJoinDoc.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblJoinDoc.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblJoinDoc.Location = new System.Drawing.Point(1, 23);
            this.lblJoinDoc.Margin = new System.Windows.Forms.Padding(1);
            this.lblJoinDoc.Name = "lblJoinDoc";
            this.lblJoinDoc.Size = new System.Drawing.Size(1087, 29);
            this.lblJoinDoc.TabIndex = 33;
            this.lblJoinDoc.Text = "Выбран документ для объединения";
            this.lblJoinDoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInfoText
            // 
            this.lblInfoText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInfoText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfoText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInfoText.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblInfoText.Location = new System.Drawing.Point(1, 678);
            this.lblInfoText.Margin = new System.Windows.Forms.Padding(1);
            this.lblInfoText.Name = "lblInfoText";
            this.lblInfoText.Size = new System.Drawing.Size(1087, 29);
            this.lblInfoText.TabIndex = 32;
            this.lblInfoText.Text = "При необходимости выбрать товар из справочника - кликните дважды на имя товара";
            this.lblInfoText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.Controls.Add(this.lblNameFromDoc, 0, 3);
            this.tlpMain.Controls.Add(this.lblInfoText, 0, 4);
            this.tlpMain.Controls.Add(this.lblJoinDoc, 0, 1);
            this.tlpMain.Controls.Add(this.pBtns, 0, 5);
            this.tlpMain.Controls.Add(this.krhgExcises, 1, 2);
            this.tlpMain.Controls.Add(this.btnCheckExcise, 1, 4);
            this.tlpMain.Controls.Add(this.tlpTop1, 0, 0);
            this.tlpMain.Controls.Add(this.khgMain, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new System.Drawing.Size(1119, 758);
            this.tlpMain.TabIndex = 0;
            // 
            // lblNameFromDoc
            // 
            this.lblNameFromDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNameFromDoc.Font = new System.Drawing.Font("Century Gothic", 10.8F);
            this.lblNameFromDoc.Location = new System.Drawing.Point(3, 646);
            this.lblNameFromDoc.Name = "lblNameFromDoc";
            this.lblNameFromDoc.Size = new System.Drawing.Size(1083, 31);
            this.lblNameFromDoc.TabIndex = 112;
            this.lblNameFromDoc.Text = "Имя товара из документа";
            // 
            // khgMain
            // 
            this.khgMain.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.bshgSumDoc,
            this.bshgSumVAT,
            this.bshgRowCount,
            this.bshgGoodCount,
            this.bshgDateDoc,
            this.bshgOrganizationDoc});
            this.khgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgMain.HeaderPositionPrimary = Krypton.Toolkit.VisualOrientation.Bottom;
            this.khgMain.Location = new System.Drawing.Point(3, 56);
            this.khgMain.Name = "khgMain";
            this.khgMain.PaletteMode = Krypton.Toolkit.PaletteMode.Inherit;
            // 
            // khgMain.Panel
            // 
            this.khgMain.Panel.Controls.Add(this.dgvGoods);
            this.khgMain.Size = new System.Drawing.Size(1083, 587);
            this.khgMain.TabIndex = 35;
            this.khgMain.ValuesPrimary.Heading = "";
            this.khgMain.ValuesPrimary.Image = null;
            this.khgMain.ValuesSecondary.Heading = "";
            // 
            // bshgSumDoc
            // 
            this.bshgSumDoc.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgSumDoc.ExtraText = "0.00";
            this.bshgSumDoc.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgSumDoc.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgSumDoc.Text = "Сумма документа:";
            this.bshgSumDoc.UniqueName = "7f8a06f0c72c4e9ab97eab86418532a7";
            // 
            // bshgSumVAT
            // 
            this.bshgSumVAT.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgSumVAT.ExtraText = "0.00";
            this.bshgSumVAT.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgSumVAT.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgSumVAT.Text = "Сумма НДС:";
            this.bshgSumVAT.UniqueName = "b7730210092944b0b53aa0f92b21d899";
            // 
            // bshgRowCount
            // 
            this.bshgRowCount.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgRowCount.ExtraText = "0";
            this.bshgRowCount.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgRowCount.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgRowCount.Text = "Количество позиций:";
            this.bshgRowCount.UniqueName = "5ca1fbccf68a4f35bd6b18f2196c2564";
            // 
            // bshgGoodCount
            // 
            this.bshgGoodCount.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgGoodCount.ExtraText = "0";
            this.bshgGoodCount.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgGoodCount.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgGoodCount.Text = "Количество товара:";
            this.bshgGoodCount.UniqueName = "4bff9c39c17b4ed1826a90bbd3224019";
            // 
            // bshgDateDoc
            // 
            this.bshgDateDoc.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.bshgDateDoc.ExtraText = "26.02.2025";
            this.bshgDateDoc.Image = ((System.Drawing.Image)(resources.GetObject("bshgDateDoc.Image")));
            this.bshgDateDoc.ImageStates.ImageCheckedNormal = ((System.Drawing.Image)(resources.GetObject("bshgDateDoc.ImageStates.ImageCheckedNormal")));
            this.bshgDateDoc.ImageStates.ImageCheckedTracking = ((System.Drawing.Image)(resources.GetObject("bshgDateDoc.ImageStates.ImageCheckedTracking")));
            this.bshgDateDoc.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgDateDoc.Text = "Дата документа:";
            this.bshgDateDoc.UniqueName = "9276af8cdb674aa7b85a3be134ac37bc";
            // 
            // bshgOrganizationDoc
            // 
            this.bshgOrganizationDoc.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.bshgOrganizationDoc.ExtraText = "Организация (ИНН ХХХХХХХХХХ, КПП ХХХХХХХХХХ)";
            this.bshgOrganizationDoc.Image = ((System.Drawing.Image)(resources.GetObject("bshgOrganizationDoc.Image")));
            this.bshgOrganizationDoc.ImageStates.ImageCheckedNormal = ((System.Drawing.Image)(resources.GetObject("bshgOrganizationDoc.ImageStates.ImageCheckedNormal")));
            this.bshgOrganizationDoc.ImageStates.ImageCheckedTracking = ((System.Drawing.Image)(resources.GetObject("bshgOrganizationDoc.ImageStates.ImageCheckedTracking")));
            this.bshgOrganizationDoc.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgOrganizationDoc.Text = "Организация из документа:";
            this.bshgOrganizationDoc.UniqueName = "0df4328774034f77b435ae1793a78a11";
            // 
            // dgvGoods
            // 
            this.dgvGoods.ColumnHeadersHeight = 29;
            this.dgvGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGoods.Location = new System.Drawing.Point(0, 0);
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.RowHeadersWidth = 51;
            this.dgvGoods.Size = new System.Drawing.Size(1081, 522);
            this.dgvGoods.TabIndex = 34;
            // 
            // kryptonContextMenuCheckBox1
            // 
            this.kryptonContextMenuCheckBox1.ExtraText = "";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Excise";
            this.dataGridViewTextBoxColumn1.HeaderText = "Марка";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // fOpenDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1119, 758);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Century Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fOpenDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Просмотр документа";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fOpenDoc_FormClosed);
            this.Load += new System.EventHandler(this.fOpenDoc_Load);
            this.cmsSelectGoodType.ResumeLayout(false);
            this.cmsGoodOption.ResumeLayout(false);
            this.tlpTop1.ResumeLayout(false);
            this.tlpTop1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.krhgExcises.Panel)).EndInit();
            this.krhgExcises.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.krhgExcises)).EndInit();
            this.krhgExcises.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarksTTN)).EndInit();
            this.pBtns.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgMain.Panel)).EndInit();
            this.khgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgMain)).EndInit();
            this.khgMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Krypton.Toolkit.KryptonContextMenu kcmOptions;
        private Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems6;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiSelectGoodEAN;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiIgnoreGTIN;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiGTINtoEAN;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiGenerateEAN;
        private Krypton.Toolkit.KryptonContextMenuHeading kryptonContextMenuHeading3;
        private Krypton.Toolkit.KryptonContextMenuHeading kryptonContextMenuHeading4;
        private Krypton.Toolkit.KryptonContextMenuHeading kcmhSelectGood;
        private Krypton.Toolkit.KryptonContextMenuHeading kcmhOtherOptions;
        private System.Windows.Forms.ContextMenuStrip cmsSelectGoodType;
        private System.Windows.Forms.ToolStripMenuItem tsmiTabaco;
        private System.Windows.Forms.ToolStripMenuItem tsmiShoes;
        private System.Windows.Forms.ToolStripMenuItem tsmiOther;
        private System.Windows.Forms.ToolStripMenuItem tsmiBeer;
        private System.Windows.Forms.ToolStripMenuItem tsmiNoMark;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiCheckExcises;
        private Krypton.Toolkit.KryptonContextMenuHeading kcmhPurchaseEgais;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiIsEgaisSign0;
        private Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiIsEgaisJoinDocs;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiEANtoEAN;
        private System.Windows.Forms.ContextMenuStrip cmsGoodOption;
        private System.Windows.Forms.ToolStripMenuItem tsmiGenerateWeightBarcode;
        private System.Windows.Forms.TableLayoutPanel tlpTop1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblInfoText;
        private System.Windows.Forms.Label lblJoinDoc;
        private System.Windows.Forms.Panel pBtns;
        private System.Windows.Forms.Button btnSearhGoodForName;
        private System.Windows.Forms.Button btnApprove;
        private System.Windows.Forms.Button btnReject;
        private Krypton.Toolkit.KryptonDropButton kdbSettings;
        private Krypton.Toolkit.KryptonHeaderGroup krhgExcises;
        private Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private System.Windows.Forms.DataGridView dgvMarksTTN;
        private System.Windows.Forms.DataGridViewTextBoxColumn Excise;
        private LormeVan.UI.Components.TeltaRexDataGridView dgvGoods;
        private System.Windows.Forms.Button btnCheckExcise;
        private System.Windows.Forms.Label lblSupplAddressTxt;
        private System.Windows.Forms.Label lblSupplAddress;
        private System.Windows.Forms.Label lblSuppKPPTxt;
        private System.Windows.Forms.Label lblSuppKPP;
        private System.Windows.Forms.Label lblSuppINNTxt;
        private System.Windows.Forms.Label lblSuppINN;
        private System.Windows.Forms.Label lblSupplTxt;
        private System.Windows.Forms.Label lblSuppl;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiCheckExciseFromFile;
        private Krypton.Toolkit.KryptonHeaderGroup khgMain;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgSumDoc;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgSumVAT;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgRowCount;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgGoodCount;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgDateDoc;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgOrganizationDoc;
        private System.Windows.Forms.Label lblNameFromDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmiDraftBeer;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiCreateFileExcises;
        private Krypton.Toolkit.KryptonContextMenuHeading kcmhFiles;
        private Krypton.Toolkit.KryptonContextMenuHeading kcmhBarcodes;
        private Krypton.Toolkit.KryptonContextMenuItem kcmchbVatSupplier;
        private Krypton.Toolkit.KryptonContextMenuCheckBox kryptonContextMenuCheckBox1;
        private Krypton.Toolkit.KryptonContextMenuItem kcmchbGroupGTIN;
        private Krypton.Toolkit.KryptonContextMenuItem kcmchbSelectFromArticleSupplier;
        private Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private Krypton.Toolkit.KryptonContextMenuItem kcmchbSaveArticleSupplier;
        private Krypton.Toolkit.KryptonContextMenuHeading kryptonContextMenuHeading1;
        private Krypton.Toolkit.KryptonContextMenuHeading kryptonContextMenuHeading2;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiVatOutFromVatIn;
    }
}
