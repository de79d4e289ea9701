namespace LormeVan.UI
{
    partial class FGoodsEdit
    {
        /// <summary>
        /// Places the fields of the "Общие", "Другие", "Цены" and "Свойства" pages; every control is
        /// already constructed in InitializeComponent.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // cmsLike
            // 
            this.cmsLike.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLike,
            this.tsmiDislike});
            this.cmsLike.Name = "cmsLike";
            this.cmsLike.Size = new System.Drawing.Size(200, 48);
            // 
            // tsmiLike
            // 
            this.tsmiLike.Name = "tsmiLike";
            this.tsmiLike.Size = new System.Drawing.Size(199, 22);
            this.tsmiLike.Text = "В избранное";
            this.tsmiLike.Click += new System.EventHandler(this.tsmiLike_Click);
            // 
            // tsmiDislike
            // 
            this.tsmiDislike.Name = "tsmiDislike";
            this.tsmiDislike.Size = new System.Drawing.Size(199, 22);
            this.tsmiDislike.Text = "Убрать из избранного";
            this.tsmiDislike.Click += new System.EventHandler(this.tsmiDislike_Click);
            // 
            // tlpMainData
            // 
            this.tlpMainData.BackColor = System.Drawing.Color.Transparent;
            this.tlpMainData.ColumnCount = 5;
            this.tlpMainData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tlpMainData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpMainData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpMainData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tlpMainData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpMainData.Controls.Add(this.tlpImage, 0, 0);
            this.tlpMainData.SetRowSpan(this.tlpImage, 8);
            this.tlpMainData.Controls.Add(this.kgbCode, 1, 0);
            this.tlpMainData.Controls.Add(this.kgbType, 3, 0);
            this.tlpMainData.SetColumnSpan(this.kgbType, 2);
            this.tlpMainData.Controls.Add(this.kgbDisplayName, 1, 1);
            this.tlpMainData.SetColumnSpan(this.kgbDisplayName, 4);
            this.tlpMainData.Controls.Add(this.kgbBarcodeMain, 1, 2);
            this.tlpMainData.SetColumnSpan(this.kgbBarcodeMain, 2);
            this.tlpMainData.Controls.Add(this.kgbArticle, 3, 2);
            this.tlpMainData.Controls.Add(this.kgbMeasureMain, 4, 2);
            this.tlpMainData.Controls.Add(this.kgbVatGroups, 1, 3);
            this.tlpMainData.Controls.Add(this.kgbBarcodeWeight, 3, 3);
            this.tlpMainData.SetColumnSpan(this.kgbBarcodeWeight, 2);
            this.tlpMainData.Controls.Add(this.kgbMarkProductionType, 1, 4);
            this.tlpMainData.Controls.Add(this.kgbTaxSystem, 3, 4);
            this.tlpMainData.SetColumnSpan(this.kgbTaxSystem, 2);
            this.tlpMainData.Controls.Add(this.kgbOptionsCommon, 1, 5);
            this.tlpMainData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainData.Location = new System.Drawing.Point(0, 0);
            this.tlpMainData.Name = "tlpMainData";
            this.tlpMainData.RowCount = 8;
            this.tlpMainData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMainData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMainData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMainData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMainData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMainData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMainData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMainData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainData.Size = new System.Drawing.Size(638, 352);
            this.tlpMainData.TabIndex = 0;
            // 
            // tlpImage
            // 
            this.tlpImage.ColumnCount = 2;
            this.tlpImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpImage.Controls.Add(this.kgbImage, 0, 0);
            this.tlpImage.SetColumnSpan(this.kgbImage, 2);
            this.tlpImage.Controls.Add(this.kbOpenImage, 0, 1);
            this.tlpImage.Controls.Add(this.kbPhoto, 1, 1);
            this.tlpImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpImage.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlpImage.Name = "tlpImage";
            this.tlpImage.RowCount = 2;
            this.tlpImage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpImage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpImage.TabIndex = 0;
            // 
            // kgbImage
            // 
            this.kgbImage.ContextMenuStrip = this.cmsLike;
            this.kgbImage.Panel.Controls.Add(this.pbImage);
            this.kgbImage.Panel.Controls.Add(this.vspGood);
            this.kgbImage.Panel.Controls.Add(this.kcbVideoDevice);
            this.kgbImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbImage.Name = "kgbImage";
            this.kgbImage.TabIndex = 0;
            this.kgbImage.Tag = "kgbImage";
            this.kgbImage.Values.Heading = "Изображение";
            // 
            // pbImage
            // 
            this.pbImage.ContextMenuStrip = this.cmsAdvanced;
            this.pbImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbImage.Name = "pbImage";
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImage.TabStop = false;
            // 
            // vspGood
            // 
            this.vspGood.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vspGood.Name = "vspGood";
            this.vspGood.TabIndex = 1;
            this.vspGood.Visible = false;
            // 
            // kcbVideoDevice
            // 
            this.kcbVideoDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.kcbVideoDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbVideoDevice.Name = "kcbVideoDevice";
            this.kcbVideoDevice.TabIndex = 2;
            this.kcbVideoDevice.Visible = false;
            this.kcbVideoDevice.SelectedIndexChanged += new System.EventHandler(this.cbVideoDevice_SelectedIndexChanged);
            // 
            // kbOpenImage
            // 
            this.kbOpenImage.ContextMenuStrip = this.cmsLike;
            this.kbOpenImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbOpenImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kbOpenImage.Name = "kbOpenImage";
            this.kbOpenImage.TabIndex = 1;
            this.kbOpenImage.Values.Text = "Открыть";
            this.kbOpenImage.Click += new System.EventHandler(this.btnOpenImage_Click);
            // 
            // kbPhoto
            // 
            this.kbPhoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kbPhoto.Name = "kbPhoto";
            this.kbPhoto.TabIndex = 2;
            this.kbPhoto.Values.Text = "Фото";
            this.kbPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // ktbCode
            // 
            this.ktbCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ktbCode_KeyUp);
            // 
            // kgbType
            // 
            this.kgbType.ContextMenuStrip = this.cmsLike;
            this.kgbType.Panel.Controls.Add(this.kcbType);
            this.kgbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbType.Name = "kgbType";
            this.kgbType.Tag = "kgbType";
            // 
            // kgbDisplayName
            // 
            this.kgbDisplayName.ContextMenuStrip = this.cmsLike;
            this.kgbDisplayName.Panel.Controls.Add(this.ktbDisplayName);
            this.kgbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDisplayName.Name = "kgbDisplayName";
            this.kgbDisplayName.TabIndex = 60;
            this.kgbDisplayName.Tag = "kgbDisplayName";
            this.kgbDisplayName.Values.Heading = "Наименование";
            // 
            // ktbDisplayName
            // 
            this.ktbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDisplayName.Name = "ktbDisplayName";
            this.ktbDisplayName.TabIndex = 0;
            this.ktbDisplayName.TextChanged += new System.EventHandler(this.ktbDisplayName_TextChanged);
            // 
            // kgbBarcodeMain
            // 
            this.kgbBarcodeMain.ContextMenuStrip = this.cmsLike;
            this.kgbBarcodeMain.Panel.Controls.Add(this.ktbBarcodeMain);
            this.kgbBarcodeMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbBarcodeMain.Name = "kgbBarcodeMain";
            this.kgbBarcodeMain.TabIndex = 63;
            this.kgbBarcodeMain.Tag = "kgbBarcodeMain";
            this.kgbBarcodeMain.Values.Heading = "Штрихкод";
            // 
            // ktbBarcodeMain
            // 
            this.ktbBarcodeMain.ButtonSpecs.Add(this.bsaPreparingBarcode);
            this.ktbBarcodeMain.ButtonSpecs.Add(this.bsaBarcodeDown);
            this.ktbBarcodeMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbBarcodeMain.Name = "ktbBarcodeMain";
            this.ktbBarcodeMain.TabIndex = 0;
            this.ktbBarcodeMain.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.ktbBarcodeMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBarcode_KeyDown);
            // 
            // bsaPreparingBarcode
            // 
            this.bsaPreparingBarcode.Text = "EAN13";
            this.bsaPreparingBarcode.ToolTipTitle = "Сгенерировать штрихкод";
            this.bsaPreparingBarcode.Click += new System.EventHandler(this.btnBarcodeMain_Click);
            // 
            // bsaBarcodeDown
            // 
            this.bsaBarcodeDown.Type = Krypton.Toolkit.PaletteButtonSpecStyle.DropDown;
            this.bsaBarcodeDown.Click += new System.EventHandler(this.btnBarcodeDown_Click);
            // 
            // kgbArticle
            // 
            this.kgbArticle.ContextMenuStrip = this.cmsLike;
            this.kgbArticle.Panel.Controls.Add(this.ktbArticle);
            this.kgbArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbArticle.Name = "kgbArticle";
            this.kgbArticle.TabIndex = 64;
            this.kgbArticle.Tag = "kgbArticle";
            this.kgbArticle.Values.Heading = "Артикул";
            // 
            // ktbArticle
            // 
            this.ktbArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbArticle.Name = "ktbArticle";
            this.ktbArticle.TabIndex = 0;
            // 
            // kgbBarcodeWeight
            // 
            this.kgbBarcodeWeight.ContextMenuStrip = this.cmsLike;
            this.kgbBarcodeWeight.Panel.Controls.Add(this.ktbBarcodeWeight);
            this.kgbBarcodeWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbBarcodeWeight.Name = "kgbBarcodeWeight";
            this.kgbBarcodeWeight.TabIndex = 66;
            this.kgbBarcodeWeight.Tag = "kgbBarcodeWeight";
            this.kgbBarcodeWeight.Values.Heading = "Весовой штрихкод";
            // 
            // ktbBarcodeWeight
            // 
            this.ktbBarcodeWeight.ButtonSpecs.Add(this.bsaPreparingWeight);
            this.ktbBarcodeWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbBarcodeWeight.Name = "ktbBarcodeWeight";
            this.ktbBarcodeWeight.TabIndex = 0;
            // 
            // bsaPreparingWeight
            // 
            this.bsaPreparingWeight.Text = "ww";
            this.bsaPreparingWeight.ToolTipTitle = "Весовой штрихкод";
            this.bsaPreparingWeight.Click += new System.EventHandler(this.btnWeightBarcode_Click);
            // 
            // kgbTaxSystem
            // 
            this.kgbTaxSystem.ContextMenuStrip = this.cmsLike;
            this.kgbTaxSystem.Panel.Controls.Add(this.kcbTaxSystem);
            this.kgbTaxSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbTaxSystem.Name = "kgbTaxSystem";
            this.kgbTaxSystem.TabIndex = 67;
            this.kgbTaxSystem.Tag = "kgbTaxSystem";
            this.kgbTaxSystem.Values.Heading = "Система налогообложения";
            this.kgbTaxSystem.Visible = false;
            // 
            // kcbTaxSystem
            // 
            this.kcbTaxSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbTaxSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbTaxSystem.Name = "kcbTaxSystem";
            this.kcbTaxSystem.TabIndex = 0;
            // 
            // tlpCommonData
            // 
            this.tlpCommonData.BackColor = System.Drawing.Color.Transparent;
            this.tlpCommonData.ColumnCount = 4;
            this.tlpCommonData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCommonData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCommonData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCommonData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCommonData.Controls.Add(this.kgbStatus, 0, 0);
            this.tlpCommonData.Controls.Add(this.kgbPrintName, 1, 0);
            this.tlpCommonData.SetColumnSpan(this.kgbPrintName, 3);
            this.tlpCommonData.Controls.Add(this.kgbTypesGoodsFP, 0, 1);
            this.tlpCommonData.Controls.Add(this.kgbMeasureAdv, 1, 1);
            this.tlpCommonData.Controls.Add(this.kgbRatio, 2, 1);
            this.tlpCommonData.Controls.Add(this.kgbHotKey, 3, 1);
            this.tlpCommonData.Controls.Add(this.kgbPartner, 0, 2);
            this.tlpCommonData.SetColumnSpan(this.kgbPartner, 2);
            this.tlpCommonData.Controls.Add(this.kgbOrganization, 2, 2);
            this.tlpCommonData.SetColumnSpan(this.kgbOrganization, 2);
            this.tlpCommonData.Controls.Add(this.kgbTags, 0, 3);
            this.tlpCommonData.SetColumnSpan(this.kgbTags, 2);
            this.tlpCommonData.SetRowSpan(this.kgbTags, 2);
            this.tlpCommonData.Controls.Add(this.kgbDescription, 2, 3);
            this.tlpCommonData.SetColumnSpan(this.kgbDescription, 2);
            this.tlpCommonData.SetRowSpan(this.kgbDescription, 2);
            this.tlpCommonData.Controls.Add(this.kgbButtonName, 0, 5);
            this.tlpCommonData.SetColumnSpan(this.kgbButtonName, 2);
            this.tlpCommonData.Controls.Add(this.kgbPreviewGoodButton, 2, 5);
            this.tlpCommonData.SetRowSpan(this.kgbPreviewGoodButton, 3);
            this.tlpCommonData.Controls.Add(this.kgbOptions, 3, 5);
            this.tlpCommonData.SetRowSpan(this.kgbOptions, 3);
            this.tlpCommonData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommonData.Location = new System.Drawing.Point(0, 0);
            this.tlpCommonData.Name = "tlpCommonData";
            this.tlpCommonData.RowCount = 8;
            this.tlpCommonData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpCommonData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpCommonData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpCommonData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpCommonData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpCommonData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpCommonData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpCommonData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommonData.Size = new System.Drawing.Size(638, 352);
            this.tlpCommonData.TabIndex = 0;
            // 
            // kgbStatus
            // 
            this.kgbStatus.ContextMenuStrip = this.cmsLike;
            this.kgbStatus.Panel.Controls.Add(this.kcbStatus);
            this.kgbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbStatus.Name = "kgbStatus";
            this.kgbStatus.TabIndex = 0;
            this.kgbStatus.Tag = "kgbStatus";
            this.kgbStatus.Values.Heading = "Статус";
            // 
            // kcbStatus
            // 
            this.kcbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbStatus.Name = "kcbStatus";
            this.kcbStatus.TabIndex = 0;
            this.kcbStatus.SelectionChangeCommitted += new System.EventHandler(this.kcbStatus_SelectionChangeCommitted);
            // 
            // kgbPrintName
            // 
            this.kgbPrintName.ContextMenuStrip = this.cmsLike;
            this.kgbPrintName.Panel.Controls.Add(this.ktbPrintName);
            this.kgbPrintName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPrintName.Name = "kgbPrintName";
            this.kgbPrintName.TabIndex = 1;
            this.kgbPrintName.Tag = "kgbPrintName";
            this.kgbPrintName.Values.Heading = "Наименование для печати";
            // 
            // ktbPrintName
            // 
            this.ktbPrintName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbPrintName.Name = "ktbPrintName";
            this.ktbPrintName.TabIndex = 0;
            this.ktbPrintName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // kgbTypesGoodsFP
            // 
            this.kgbTypesGoodsFP.ContextMenuStrip = this.cmsLike;
            this.kgbTypesGoodsFP.Panel.Controls.Add(this.kcbTypesGoodsFP);
            this.kgbTypesGoodsFP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbTypesGoodsFP.Name = "kgbTypesGoodsFP";
            this.kgbTypesGoodsFP.TabIndex = 2;
            this.kgbTypesGoodsFP.Tag = "kgbTypesGoodsFP";
            this.kgbTypesGoodsFP.Values.Heading = "Признак предмета расчёта";
            // 
            // kcbTypesGoodsFP
            // 
            this.kcbTypesGoodsFP.ContextMenuStrip = this.cmsAdvanced;
            this.kcbTypesGoodsFP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbTypesGoodsFP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbTypesGoodsFP.Name = "kcbTypesGoodsFP";
            this.kcbTypesGoodsFP.TabIndex = 0;
            // 
            // kgbMeasureAdv
            // 
            this.kgbMeasureAdv.ContextMenuStrip = this.cmsLike;
            this.kgbMeasureAdv.Panel.Controls.Add(this.kcbMeasureAdv);
            this.kgbMeasureAdv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbMeasureAdv.Name = "kgbMeasureAdv";
            this.kgbMeasureAdv.TabIndex = 3;
            this.kgbMeasureAdv.Tag = "kgbMeasureAdv";
            this.kgbMeasureAdv.Values.Heading = "Ед. изм. (доп.)";
            // 
            // kcbMeasureAdv
            // 
            this.kcbMeasureAdv.ContextMenuStrip = this.cmsAdvanced;
            this.kcbMeasureAdv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbMeasureAdv.Name = "kcbMeasureAdv";
            this.kcbMeasureAdv.TabIndex = 0;
            // 
            // kgbRatio
            // 
            this.kgbRatio.ContextMenuStrip = this.cmsLike;
            this.kgbRatio.Panel.Controls.Add(this.ktbRatio);
            this.kgbRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbRatio.Name = "kgbRatio";
            this.kgbRatio.TabIndex = 4;
            this.kgbRatio.Tag = "kgbRatio";
            this.kgbRatio.Values.Heading = "Коэффициент";
            // 
            // ktbRatio
            // 
            this.ktbRatio.ContextMenuStrip = this.cmsAdvanced;
            this.ktbRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbRatio.Name = "ktbRatio";
            this.ktbRatio.TabIndex = 0;
            this.ktbRatio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumber_KeyPress);
            // 
            // kgbHotKey
            // 
            this.kgbHotKey.ContextMenuStrip = this.cmsLike;
            this.kgbHotKey.Panel.Controls.Add(this.ktbHotKey);
            this.kgbHotKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbHotKey.Name = "kgbHotKey";
            this.kgbHotKey.TabIndex = 5;
            this.kgbHotKey.Tag = "kgbHotKey";
            this.kgbHotKey.Values.Heading = "Горячая клавиша";
            // 
            // ktbHotKey
            // 
            this.ktbHotKey.ButtonSpecs.Add(this.bsaClearHotKey);
            this.ktbHotKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbHotKey.Name = "ktbHotKey";
            this.ktbHotKey.ReadOnly = true;
            this.ktbHotKey.TabIndex = 0;
            this.ktbHotKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ktbHotKey_KeyDown);
            // 
            // bsaClearHotKey
            // 
            this.bsaClearHotKey.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.bsaClearHotKey.Click += new System.EventHandler(this.bsaClearHotKey_Click);
            // 
            // kgbPartner
            // 
            this.kgbPartner.ContextMenuStrip = this.cmsLike;
            this.kgbPartner.Panel.Controls.Add(this.ktbPartner);
            this.kgbPartner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPartner.Name = "kgbPartner";
            this.kgbPartner.TabIndex = 6;
            this.kgbPartner.Tag = "kgbPartner";
            this.kgbPartner.Values.Heading = "Поставщик";
            // 
            // ktbPartner
            // 
            this.ktbPartner.ButtonSpecs.Add(this.bsaOpenPartner);
            this.ktbPartner.ButtonSpecs.Add(this.bsaClearPartner);
            this.ktbPartner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbPartner.Name = "ktbPartner";
            this.ktbPartner.ReadOnly = true;
            this.ktbPartner.TabIndex = 0;
            // 
            // bsaOpenPartner
            // 
            this.bsaOpenPartner.Text = "...";
            this.bsaOpenPartner.Click += new System.EventHandler(this.BsaOpenPartner_Click);
            // 
            // bsaClearPartner
            // 
            this.bsaClearPartner.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.bsaClearPartner.Click += new System.EventHandler(this.bsaClearPartner_Click);
            // 
            // kgbOrganization
            // 
            this.kgbOrganization.ContextMenuStrip = this.cmsLike;
            this.kgbOrganization.Panel.Controls.Add(this.kcbOrganization);
            this.kgbOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbOrganization.Name = "kgbOrganization";
            this.kgbOrganization.TabIndex = 7;
            this.kgbOrganization.Tag = "kgbOrganization";
            this.kgbOrganization.Values.Heading = "Организация";
            // 
            // kcbOrganization
            // 
            this.kcbOrganization.ContextMenuStrip = this.cmsAdvanced;
            this.kcbOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbOrganization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbOrganization.Name = "kcbOrganization";
            this.kcbOrganization.TabIndex = 0;
            // 
            // kgbTags
            // 
            this.kgbTags.ContextMenuStrip = this.cmsLike;
            this.kgbTags.Panel.Controls.Add(this.tbTags);
            this.kgbTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbTags.Name = "kgbTags";
            this.kgbTags.TabIndex = 8;
            this.kgbTags.Tag = "kgbTags";
            this.kgbTags.Values.Heading = "Теги";
            // 
            // tbTags
            // 
            this.tbTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTags.Multiline = true;
            this.tbTags.Name = "tbTags";
            this.tbTags.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTags.TabIndex = 0;
            // 
            // kgbDescription
            // 
            this.kgbDescription.ContextMenuStrip = this.cmsLike;
            this.kgbDescription.Panel.Controls.Add(this.ktbDescription);
            this.kgbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDescription.Name = "kgbDescription";
            this.kgbDescription.TabIndex = 9;
            this.kgbDescription.Tag = "kgbDescription";
            this.kgbDescription.Values.Heading = "Описание";
            // 
            // ktbDescription
            // 
            this.ktbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDescription.Multiline = true;
            this.ktbDescription.Name = "ktbDescription";
            this.ktbDescription.TabIndex = 0;
            // 
            // kgbButtonName
            // 
            this.kgbButtonName.ContextMenuStrip = this.cmsLike;
            this.kgbButtonName.Panel.Controls.Add(this.ktbButtonName);
            this.kgbButtonName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbButtonName.Name = "kgbButtonName";
            this.kgbButtonName.TabIndex = 10;
            this.kgbButtonName.Tag = "kgbButtonName";
            this.kgbButtonName.Values.Heading = "Текст кнопки";
            // 
            // ktbButtonName
            // 
            this.ktbButtonName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbButtonName.Name = "ktbButtonName";
            this.ktbButtonName.TabIndex = 0;
            this.ktbButtonName.TextChanged += new System.EventHandler(this.ktbButtonName_TextChanged);
            // 
            // kgbPreviewGoodButton
            // 
            this.kgbPreviewGoodButton.ContextMenuStrip = this.cmsLike;
            this.kgbPreviewGoodButton.Panel.Controls.Add(this.btnPreviewGoodButton);
            this.kgbPreviewGoodButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPreviewGoodButton.Name = "kgbPreviewGoodButton";
            this.kgbPreviewGoodButton.TabIndex = 11;
            this.kgbPreviewGoodButton.Tag = "kgbPreviewGoodButton";
            this.kgbPreviewGoodButton.Values.Heading = "Внешний вид кнопки во фронте";
            // 
            // btnPreviewGoodButton
            // 
            this.btnPreviewGoodButton.BackColor = System.Drawing.Color.AntiqueWhite;
            this.btnPreviewGoodButton.ContextMenuStrip = this.cmsAdvanced;
            this.btnPreviewGoodButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPreviewGoodButton.Name = "btnPreviewGoodButton";
            this.btnPreviewGoodButton.TabIndex = 0;
            this.btnPreviewGoodButton.UseVisualStyleBackColor = false;
            this.btnPreviewGoodButton.Click += new System.EventHandler(this.btnPreviewGoodButton_Click);
            // 
            // kgbOptions
            // 
            this.kgbOptions.ContextMenuStrip = this.cmsLike;
            this.kgbOptions.Panel.Controls.Add(this.flpOptions);
            this.kgbOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbOptions.Name = "kgbOptions";
            this.kgbOptions.TabIndex = 12;
            this.kgbOptions.Tag = "kgbOptions";
            this.kgbOptions.Values.Heading = "Опции";
            // 
            // flpOptions
            // 
            this.flpOptions.Controls.Add(this.chbTemplate);
            this.flpOptions.Controls.Add(this.chbRatePrepayment);
            this.flpOptions.Controls.Add(this.chbGoodNotPrint);
            this.flpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpOptions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpOptions.Name = "flpOptions";
            this.flpOptions.TabIndex = 0;
            // 
            // chbTemplate
            // 
            this.chbTemplate.AutoSize = true;
            this.chbTemplate.Name = "chbTemplate";
            this.chbTemplate.TabIndex = 0;
            this.chbTemplate.Text = "Шаблон";
            this.chbTemplate.Visible = false;
            this.chbTemplate.Click += new System.EventHandler(this.chbTemplate_Click);
            // 
            // chbRatePrepayment
            // 
            this.chbRatePrepayment.AutoSize = true;
            this.chbRatePrepayment.Name = "chbRatePrepayment";
            this.chbRatePrepayment.TabIndex = 1;
            this.chbRatePrepayment.Text = "Ставка предоплаты";
            this.chbRatePrepayment.Visible = false;
            // 
            // chbGoodNotPrint
            // 
            this.chbGoodNotPrint.AutoSize = true;
            this.chbGoodNotPrint.Name = "chbGoodNotPrint";
            this.chbGoodNotPrint.TabIndex = 2;
            this.chbGoodNotPrint.Text = "Непечатаемый товар";
            // 
            // pMargin
            // 
            this.pMargin.Controls.Add(this.kgbMargin);
            this.pMargin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMargin.Name = "pMargin";
            this.pMargin.Size = new System.Drawing.Size(638, 52);
            this.pMargin.TabIndex = 1;
            // 
            // kgbMargin
            // 
            this.kgbMargin.Panel.Controls.Add(this.knudMargin);
            this.kgbMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.kgbMargin.Name = "kgbMargin";
            this.kgbMargin.Size = new System.Drawing.Size(200, 52);
            this.kgbMargin.TabIndex = 0;
            this.kgbMargin.Values.Heading = "Наценка";
            // 
            // knudMargin
            // 
            this.knudMargin.DecimalPlaces = 2;
            this.knudMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knudMargin.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.knudMargin.Name = "knudMargin";
            this.knudMargin.TabIndex = 0;
            // 
            // tlpProperties
            // 
            this.tlpProperties.BackColor = System.Drawing.Color.Transparent;
            this.tlpProperties.ColumnCount = 1;
            this.tlpProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProperties.Controls.Add(this.dgvProperties, 0, 0);
            this.tlpProperties.Controls.Add(this.llGoodFile, 0, 1);
            this.tlpProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProperties.Location = new System.Drawing.Point(0, 0);
            this.tlpProperties.Name = "tlpProperties";
            this.tlpProperties.RowCount = 2;
            this.tlpProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpProperties.Size = new System.Drawing.Size(638, 382);
            this.tlpProperties.TabIndex = 0;
            // 
            // kbGetPricesGistory
            // 
            this.kbGetPricesGistory.Click += new System.EventHandler(this.btnGetPricesGistory_Click);
        }
    }
}
