namespace LormeVan.UI
{
    partial class FGoodsGroupEdit
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">Истинно, если управляемые ресурсы должны быть освобождены.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Метод для поддержки конструктора.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGoodsGroupEdit));
            this.ttGoodsGroup = new System.Windows.Forms.ToolTip(this.components);
            this.btnGroupColorButton = new System.Windows.Forms.Button();
            this.cmsAdvanced = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPasteImageBuffer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeColorButton = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeFontButton = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiColorFontAllGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.chbGoodsGroupsPriceNotZero = new System.Windows.Forms.CheckBox();
            this.chbGoodsGroupsNotQuantity = new System.Windows.Forms.CheckBox();
            this.chbGoodsGroupsVisible = new System.Windows.Forms.CheckBox();
            this.chbGoodsGroupsChangePrice = new System.Windows.Forms.CheckBox();
            this.chbGoodsGroupsSearch = new System.Windows.Forms.CheckBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblCamera = new System.Windows.Forms.Label();
            this.vspGroup = new AForge.Controls.VideoSourcePlayer();
            this.cbVideoDevice = new System.Windows.Forms.ComboBox();
            this.ofdImage = new System.Windows.Forms.OpenFileDialog();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kgbOptions = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpLeftOptions = new System.Windows.Forms.TableLayoutPanel();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.kgbPreviewGoodButton = new Krypton.Toolkit.KryptonGroupBox();
            this.kgbImage = new Krypton.Toolkit.KryptonGroupBox();
            this.pRight = new System.Windows.Forms.Panel();
            this.kbPhoto = new Krypton.Toolkit.KryptonButton();
            this.kbOpenImage = new Krypton.Toolkit.KryptonButton();
            this.pbAdvGood = new System.Windows.Forms.PictureBox();
            this.cdGroupButton = new System.Windows.Forms.ColorDialog();
            this.fdGroupButton = new System.Windows.Forms.FontDialog();
            this.cmsAdvanced.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptions.Panel)).BeginInit();
            this.kgbOptions.Panel.SuspendLayout();
            this.kgbOptions.SuspendLayout();
            this.tlpLeftOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPreviewGoodButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPreviewGoodButton.Panel)).BeginInit();
            this.kgbPreviewGoodButton.Panel.SuspendLayout();
            this.kgbPreviewGoodButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbImage.Panel)).BeginInit();
            this.kgbImage.Panel.SuspendLayout();
            this.kgbImage.SuspendLayout();
            this.pRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdvGood)).BeginInit();
            this.SuspendLayout();
            // 
            // ttGoodsGroup
            // 
            this.ttGoodsGroup.AutoPopDelay = 5000;
            this.ttGoodsGroup.InitialDelay = 0;
            this.ttGoodsGroup.ReshowDelay = 100;
            // 
            // btnGroupColorButton
            // 
            this.btnGroupColorButton.BackColor = System.Drawing.Color.Silver;
            this.btnGroupColorButton.ContextMenuStrip = this.cmsAdvanced;
            this.btnGroupColorButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGroupColorButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGroupColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupColorButton.Location = new System.Drawing.Point(0, 0);
            this.btnGroupColorButton.Name = "btnGroupColorButton";
            this.btnGroupColorButton.Size = new System.Drawing.Size(250, 50);
            this.btnGroupColorButton.TabIndex = 60;
            this.btnGroupColorButton.Text = "Тестовая группа";
            this.btnGroupColorButton.UseVisualStyleBackColor = false;
            this.btnGroupColorButton.Click += new System.EventHandler(this.btnGroupColorButton_Click);
            // 
            // cmsAdvanced
            // 
            this.cmsAdvanced.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsAdvanced.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsAdvanced.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPasteImageBuffer,
            this.tsmiRemoveImage,
            this.tsmiChangeColorButton,
            this.tsmiChangeFontButton,
            this.tsmiSeparator,
            this.tsmiColorFontAllGroups});
            this.cmsAdvanced.Name = "cmsAdvanced";
            this.cmsAdvanced.Size = new System.Drawing.Size(263, 140);
            this.cmsAdvanced.Opening += new System.ComponentModel.CancelEventHandler(this.cmsAdvanced_Opening);
            // 
            // tsmiPasteImageBuffer
            // 
            this.tsmiPasteImageBuffer.Image = global::LormeVan.UI.Properties.Resources.FileImage;
            this.tsmiPasteImageBuffer.Name = "tsmiPasteImageBuffer";
            this.tsmiPasteImageBuffer.Size = new System.Drawing.Size(262, 26);
            this.tsmiPasteImageBuffer.Text = "Вставить изображение из буфера";
            this.tsmiPasteImageBuffer.Visible = false;
            this.tsmiPasteImageBuffer.Click += new System.EventHandler(this.tsmiPasteImageBuffer_Click);
            // 
            // tsmiRemoveImage
            // 
            this.tsmiRemoveImage.Image = global::LormeVan.UI.Properties.Resources.ClearTable;
            this.tsmiRemoveImage.Name = "tsmiRemoveImage";
            this.tsmiRemoveImage.Size = new System.Drawing.Size(262, 26);
            this.tsmiRemoveImage.Text = "Удалить изображение";
            this.tsmiRemoveImage.Click += new System.EventHandler(this.tsmiRemoveImage_Click);
            // 
            // tsmiChangeColorButton
            // 
            this.tsmiChangeColorButton.Name = "tsmiChangeColorButton";
            this.tsmiChangeColorButton.Size = new System.Drawing.Size(262, 26);
            this.tsmiChangeColorButton.Text = "Изменить цвет кнопки";
            this.tsmiChangeColorButton.Click += new System.EventHandler(this.tsmiChangeColorButton_Click);
            // 
            // tsmiChangeFontButton
            // 
            this.tsmiChangeFontButton.Name = "tsmiChangeFontButton";
            this.tsmiChangeFontButton.Size = new System.Drawing.Size(262, 26);
            this.tsmiChangeFontButton.Text = "Изменить шрифт кнопки";
            this.tsmiChangeFontButton.Click += new System.EventHandler(this.tsmiChangeFontButton_Click);
            // 
            // tsmiSeparator
            // 
            this.tsmiSeparator.Name = "tsmiSeparator";
            this.tsmiSeparator.Size = new System.Drawing.Size(259, 6);
            // 
            // tsmiColorFontAllGroups
            // 
            this.tsmiColorFontAllGroups.Name = "tsmiColorFontAllGroups";
            this.tsmiColorFontAllGroups.Size = new System.Drawing.Size(262, 26);
            this.tsmiColorFontAllGroups.Text = "Применить для всех групп";
            this.tsmiColorFontAllGroups.Click += new System.EventHandler(this.tsmiColorFontAllGroups_Click);
            // 
            // chbGoodsGroupsPriceNotZero
            // 
            this.chbGoodsGroupsPriceNotZero.BackColor = System.Drawing.Color.Transparent;
            this.chbGoodsGroupsPriceNotZero.Checked = true;
            this.chbGoodsGroupsPriceNotZero.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbGoodsGroupsPriceNotZero.Cursor = System.Windows.Forms.Cursors.Default;
            this.chbGoodsGroupsPriceNotZero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbGoodsGroupsPriceNotZero.FlatAppearance.BorderSize = 0;
            this.chbGoodsGroupsPriceNotZero.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbGoodsGroupsPriceNotZero.Location = new System.Drawing.Point(3, 53);
            this.chbGoodsGroupsPriceNotZero.Name = "chbGoodsGroupsPriceNotZero";
            this.chbGoodsGroupsPriceNotZero.Size = new System.Drawing.Size(244, 19);
            this.chbGoodsGroupsPriceNotZero.TabIndex = 28;
            this.chbGoodsGroupsPriceNotZero.Text = "Разрешена продажа с нулевой ценой";
            this.chbGoodsGroupsPriceNotZero.UseVisualStyleBackColor = false;
            this.chbGoodsGroupsPriceNotZero.Click += new System.EventHandler(this.chbOptions_Click);
            // 
            // chbGoodsGroupsNotQuantity
            // 
            this.chbGoodsGroupsNotQuantity.BackColor = System.Drawing.Color.Transparent;
            this.chbGoodsGroupsNotQuantity.Cursor = System.Windows.Forms.Cursors.Default;
            this.chbGoodsGroupsNotQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbGoodsGroupsNotQuantity.FlatAppearance.BorderSize = 0;
            this.chbGoodsGroupsNotQuantity.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbGoodsGroupsNotQuantity.Location = new System.Drawing.Point(3, 78);
            this.chbGoodsGroupsNotQuantity.Name = "chbGoodsGroupsNotQuantity";
            this.chbGoodsGroupsNotQuantity.Size = new System.Drawing.Size(244, 19);
            this.chbGoodsGroupsNotQuantity.TabIndex = 27;
            this.chbGoodsGroupsNotQuantity.Text = "Скрывать товары с нулевым количеством";
            this.chbGoodsGroupsNotQuantity.UseVisualStyleBackColor = false;
            this.chbGoodsGroupsNotQuantity.Click += new System.EventHandler(this.chbOptions_Click);
            // 
            // chbGoodsGroupsVisible
            // 
            this.chbGoodsGroupsVisible.AutoSize = true;
            this.chbGoodsGroupsVisible.BackColor = System.Drawing.Color.Transparent;
            this.chbGoodsGroupsVisible.Checked = true;
            this.chbGoodsGroupsVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbGoodsGroupsVisible.Cursor = System.Windows.Forms.Cursors.Default;
            this.chbGoodsGroupsVisible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbGoodsGroupsVisible.FlatAppearance.BorderSize = 0;
            this.chbGoodsGroupsVisible.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbGoodsGroupsVisible.Location = new System.Drawing.Point(3, 3);
            this.chbGoodsGroupsVisible.Name = "chbGoodsGroupsVisible";
            this.chbGoodsGroupsVisible.Size = new System.Drawing.Size(244, 19);
            this.chbGoodsGroupsVisible.TabIndex = 23;
            this.chbGoodsGroupsVisible.Text = "Отображать группу в фронте";
            this.chbGoodsGroupsVisible.UseVisualStyleBackColor = false;
            this.chbGoodsGroupsVisible.CheckedChanged += new System.EventHandler(this.chbGoodsGroupsVisible_CheckedChanged);
            this.chbGoodsGroupsVisible.Click += new System.EventHandler(this.chbOptions_Click);
            // 
            // chbGoodsGroupsChangePrice
            // 
            this.chbGoodsGroupsChangePrice.BackColor = System.Drawing.Color.Transparent;
            this.chbGoodsGroupsChangePrice.Cursor = System.Windows.Forms.Cursors.Default;
            this.chbGoodsGroupsChangePrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbGoodsGroupsChangePrice.FlatAppearance.BorderSize = 0;
            this.chbGoodsGroupsChangePrice.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbGoodsGroupsChangePrice.Location = new System.Drawing.Point(3, 103);
            this.chbGoodsGroupsChangePrice.Name = "chbGoodsGroupsChangePrice";
            this.chbGoodsGroupsChangePrice.Size = new System.Drawing.Size(244, 19);
            this.chbGoodsGroupsChangePrice.TabIndex = 25;
            this.chbGoodsGroupsChangePrice.Text = "Запрещено менять продажную цену при продаже";
            this.chbGoodsGroupsChangePrice.UseVisualStyleBackColor = false;
            this.chbGoodsGroupsChangePrice.Click += new System.EventHandler(this.chbOptions_Click);
            // 
            // chbGoodsGroupsSearch
            // 
            this.chbGoodsGroupsSearch.AutoSize = true;
            this.chbGoodsGroupsSearch.BackColor = System.Drawing.Color.Transparent;
            this.chbGoodsGroupsSearch.Checked = true;
            this.chbGoodsGroupsSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbGoodsGroupsSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.chbGoodsGroupsSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbGoodsGroupsSearch.FlatAppearance.BorderSize = 0;
            this.chbGoodsGroupsSearch.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbGoodsGroupsSearch.Location = new System.Drawing.Point(3, 28);
            this.chbGoodsGroupsSearch.Name = "chbGoodsGroupsSearch";
            this.chbGoodsGroupsSearch.Size = new System.Drawing.Size(244, 19);
            this.chbGoodsGroupsSearch.TabIndex = 24;
            this.chbGoodsGroupsSearch.Text = "Разрешен поиск товаров в фронте";
            this.chbGoodsGroupsSearch.UseVisualStyleBackColor = false;
            this.chbGoodsGroupsSearch.Click += new System.EventHandler(this.chbOptions_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInfo.Location = new System.Drawing.Point(3, 388);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(254, 51);
            this.lblInfo.TabIndex = 26;
            this.lblInfo.Text = "Данные настройки хранятся только на текущем рабочем месте";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCamera
            // 
            this.lblCamera.AutoSize = true;
            this.lblCamera.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCamera.Location = new System.Drawing.Point(3, 3);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(73, 16);
            this.lblCamera.TabIndex = 25;
            this.lblCamera.Text = "Web камера";
            this.lblCamera.Visible = false;
            // 
            // vspGroup
            // 
            this.vspGroup.Location = new System.Drawing.Point(4, 46);
            this.vspGroup.Name = "vspGroup";
            this.vspGroup.Size = new System.Drawing.Size(240, 180);
            this.vspGroup.TabIndex = 24;
            this.vspGroup.VideoSource = null;
            this.vspGroup.Visible = false;
            // 
            // cbVideoDevice
            // 
            this.cbVideoDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoDevice.FormattingEnabled = true;
            this.cbVideoDevice.Location = new System.Drawing.Point(4, 19);
            this.cbVideoDevice.Name = "cbVideoDevice";
            this.cbVideoDevice.Size = new System.Drawing.Size(240, 21);
            this.cbVideoDevice.TabIndex = 23;
            this.cbVideoDevice.Visible = false;
            this.cbVideoDevice.SelectedIndexChanged += new System.EventHandler(this.cbVideoDevice_SelectedIndexChanged);
            // 
            // ofdImage
            // 
            this.ofdImage.Filter = "Изображения|*.jpg; *.jpeg; *.png|Все файлы|*.*";
            this.ofdImage.Title = "Выберите изображение";
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.kgbOptions, 0, 3);
            this.tlpMain.Controls.Add(this.lblDisplayName, 0, 1);
            this.tlpMain.Controls.Add(this.kgbPreviewGoodButton, 0, 2);
            this.tlpMain.Controls.Add(this.lblInfo, 0, 4);
            this.tlpMain.Controls.Add(this.kgbImage, 1, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.01626F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 73.98374F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new System.Drawing.Size(520, 439);
            this.tlpMain.TabIndex = 12;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.flpTop, 2);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(520, 50);
            this.flpTop.TabIndex = 52;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.Size = new System.Drawing.Size(200, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.ToolTipValues.Description = "[F9]";
            this.kbSave.ToolTipValues.EnableToolTips = true;
            this.kbSave.ToolTipValues.Heading = "Сохранить и закрыть";
            this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Location = new System.Drawing.Point(209, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.ToolTipValues.Description = "[ESC]";
            this.kbClose.ToolTipValues.EnableToolTips = true;
            this.kbClose.ToolTipValues.Heading = "Закрыть";
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // kgbOptions
            // 
            this.kgbOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbOptions.Location = new System.Drawing.Point(3, 163);
            // 
            // kgbOptions.Panel
            // 
            this.kgbOptions.Panel.Controls.Add(this.tlpLeftOptions);
            this.kgbOptions.Size = new System.Drawing.Size(254, 222);
            this.kgbOptions.TabIndex = 53;
            this.kgbOptions.Values.Heading = "Опции";
            // 
            // tlpLeftOptions
            // 
            this.tlpLeftOptions.BackColor = System.Drawing.Color.Transparent;
            this.tlpLeftOptions.ColumnCount = 1;
            this.tlpLeftOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftOptions.Controls.Add(this.chbGoodsGroupsChangePrice, 0, 4);
            this.tlpLeftOptions.Controls.Add(this.chbGoodsGroupsPriceNotZero, 0, 2);
            this.tlpLeftOptions.Controls.Add(this.chbGoodsGroupsNotQuantity, 0, 3);
            this.tlpLeftOptions.Controls.Add(this.chbGoodsGroupsVisible, 0, 0);
            this.tlpLeftOptions.Controls.Add(this.chbGoodsGroupsSearch, 0, 1);
            this.tlpLeftOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeftOptions.Location = new System.Drawing.Point(0, 0);
            this.tlpLeftOptions.Name = "tlpLeftOptions";
            this.tlpLeftOptions.RowCount = 6;
            this.tlpLeftOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpLeftOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpLeftOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpLeftOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpLeftOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpLeftOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeftOptions.Size = new System.Drawing.Size(250, 198);
            this.tlpLeftOptions.TabIndex = 0;
            // 
            // lblDisplayName
            // 
            this.tlpMain.SetColumnSpan(this.lblDisplayName, 2);
            this.lblDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayName.Font = new System.Drawing.Font("Century Gothic", 14.25F);
            this.lblDisplayName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDisplayName.Location = new System.Drawing.Point(3, 50);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(514, 30);
            this.lblDisplayName.TabIndex = 54;
            this.lblDisplayName.Text = "Название группы";
            this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kgbPreviewGoodButton
            // 
            this.kgbPreviewGoodButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPreviewGoodButton.Location = new System.Drawing.Point(3, 83);
            // 
            // kgbPreviewGoodButton.Panel
            // 
            this.kgbPreviewGoodButton.Panel.Controls.Add(this.btnGroupColorButton);
            this.kgbPreviewGoodButton.Size = new System.Drawing.Size(254, 74);
            this.kgbPreviewGoodButton.TabIndex = 55;
            this.kgbPreviewGoodButton.Values.Heading = "Внешний вид кнопки";
            // 
            // kgbImage
            // 
            this.kgbImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbImage.Location = new System.Drawing.Point(263, 83);
            // 
            // kgbImage.Panel
            // 
            this.kgbImage.Panel.Controls.Add(this.pRight);
            this.tlpMain.SetRowSpan(this.kgbImage, 3);
            this.kgbImage.Size = new System.Drawing.Size(254, 353);
            this.kgbImage.TabIndex = 56;
            this.kgbImage.Values.Heading = "Изображение";
            // 
            // pRight
            // 
            this.pRight.BackColor = System.Drawing.Color.Transparent;
            this.pRight.Controls.Add(this.kbPhoto);
            this.pRight.Controls.Add(this.kbOpenImage);
            this.pRight.Controls.Add(this.cbVideoDevice);
            this.pRight.Controls.Add(this.lblCamera);
            this.pRight.Controls.Add(this.vspGroup);
            this.pRight.Controls.Add(this.pbAdvGood);
            this.pRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pRight.Location = new System.Drawing.Point(0, 0);
            this.pRight.Margin = new System.Windows.Forms.Padding(0);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(250, 329);
            this.pRight.TabIndex = 5;
            // 
            // kbPhoto
            // 
            this.kbPhoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbPhoto.Location = new System.Drawing.Point(129, 232);
            this.kbPhoto.Name = "kbPhoto";
            this.kbPhoto.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbPhoto.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbPhoto.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbPhoto.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPhoto.Size = new System.Drawing.Size(115, 67);
            this.kbPhoto.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kbPhoto.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kbPhoto.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbPhoto.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPhoto.StateCommon.Border.Rounding = 10F;
            this.kbPhoto.StateCommon.Content.Image.ImageH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPhoto.StateCommon.Content.Image.ImageV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbPhoto.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbPhoto.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPhoto.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPhoto.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbPhoto.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbPhoto.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPhoto.StateTracking.Border.Rounding = 20F;
            this.kbPhoto.TabIndex = 48;
            this.kbPhoto.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbPhoto.Values.Image = global::LormeVan.UI.Properties.Resources.WebCamImage;
            this.kbPhoto.Values.Text = "Камера";
            this.kbPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // kbOpenImage
            // 
            this.kbOpenImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbOpenImage.Location = new System.Drawing.Point(4, 232);
            this.kbOpenImage.Name = "kbOpenImage";
            this.kbOpenImage.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbOpenImage.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbOpenImage.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbOpenImage.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbOpenImage.Size = new System.Drawing.Size(115, 67);
            this.kbOpenImage.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kbOpenImage.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kbOpenImage.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbOpenImage.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbOpenImage.StateCommon.Border.Rounding = 10F;
            this.kbOpenImage.StateCommon.Content.Image.ImageH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbOpenImage.StateCommon.Content.Image.ImageV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbOpenImage.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbOpenImage.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbOpenImage.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbOpenImage.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbOpenImage.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbOpenImage.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbOpenImage.StateTracking.Border.Rounding = 20F;
            this.kbOpenImage.TabIndex = 47;
            this.kbOpenImage.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbOpenImage.Values.Image = global::LormeVan.UI.Properties.Resources.FileImage;
            this.kbOpenImage.Values.Text = "Файл";
            this.kbOpenImage.Click += new System.EventHandler(this.btnOpenImage_Click);
            // 
            // pbAdvGood
            // 
            this.pbAdvGood.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbAdvGood.ContextMenuStrip = this.cmsAdvanced;
            this.pbAdvGood.Location = new System.Drawing.Point(4, 46);
            this.pbAdvGood.Name = "pbAdvGood";
            this.pbAdvGood.Size = new System.Drawing.Size(240, 180);
            this.pbAdvGood.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbAdvGood.TabIndex = 26;
            this.pbAdvGood.TabStop = false;
            // 
            // cdGroupButton
            // 
            this.cdGroupButton.AnyColor = true;
            this.cdGroupButton.Color = System.Drawing.Color.Silver;
            // 
            // fdGroupButton
            // 
            this.fdGroupButton.ShowColor = true;
            // 
            // FGoodsGroupEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(526, 442);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FGoodsGroupEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Группа товаров";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FGoodsEdit_FormClosing);
            this.Load += new System.EventHandler(this.FOrganizationsEdit_Load);
            this.cmsAdvanced.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptions.Panel)).EndInit();
            this.kgbOptions.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptions)).EndInit();
            this.kgbOptions.ResumeLayout(false);
            this.tlpLeftOptions.ResumeLayout(false);
            this.tlpLeftOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPreviewGoodButton.Panel)).EndInit();
            this.kgbPreviewGoodButton.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPreviewGoodButton)).EndInit();
            this.kgbPreviewGoodButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbImage.Panel)).EndInit();
            this.kgbImage.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbImage)).EndInit();
            this.kgbImage.ResumeLayout(false);
            this.pRight.ResumeLayout(false);
            this.pRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdvGood)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip ttGoodsGroup;
        private System.Windows.Forms.OpenFileDialog ofdImage;
        private System.Windows.Forms.ComboBox cbVideoDevice;
        private AForge.Controls.VideoSourcePlayer vspGroup;
        private System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pRight;
        private System.Windows.Forms.PictureBox pbAdvGood;
        private System.Windows.Forms.ContextMenuStrip cmsAdvanced;
        private System.Windows.Forms.CheckBox chbGoodsGroupsVisible;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.CheckBox chbGoodsGroupsChangePrice;
        private System.Windows.Forms.CheckBox chbGoodsGroupsSearch;
        private System.Windows.Forms.CheckBox chbGoodsGroupsNotQuantity;
        private System.Windows.Forms.CheckBox chbGoodsGroupsPriceNotZero;
        private System.Windows.Forms.Button btnGroupColorButton;
        private System.Windows.Forms.ColorDialog cdGroupButton;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveImage;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeColorButton;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeFontButton;
        private System.Windows.Forms.FontDialog fdGroupButton;
        private System.Windows.Forms.ToolStripMenuItem tsmiPasteImageBuffer;
        private System.Windows.Forms.ToolStripMenuItem tsmiColorFontAllGroups;
        private System.Windows.Forms.ToolStripSeparator tsmiSeparator;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonGroupBox kgbOptions;
        private System.Windows.Forms.TableLayoutPanel tlpLeftOptions;
        private System.Windows.Forms.Label lblDisplayName;
        private Krypton.Toolkit.KryptonGroupBox kgbPreviewGoodButton;
        private Krypton.Toolkit.KryptonGroupBox kgbImage;
        private Krypton.Toolkit.KryptonButton kbPhoto;
        private Krypton.Toolkit.KryptonButton kbOpenImage;
    }
}
