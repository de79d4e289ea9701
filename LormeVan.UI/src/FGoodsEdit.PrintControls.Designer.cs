
namespace LormeVan.UI
{
    partial class FGoodsEdit
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGoodsEdit));
            this.kgModifiers.Location = new System.Drawing.Point(0, 0);
            this.kgModifiers.Panel.Controls.Add(this.dgvModifiers);
            this.kgModifiers.Size = new System.Drawing.Size(772, 356);
            this.kgModifiers.StateCommon.Border.Rounding = 4F;
            this.kgModifiers.TabIndex = 0;
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.knMain, 0, 2);
            this.tlpForm.Controls.Add(this.tlpName, 0, 1);
            this.tlpForm.Controls.Add(this.tlpTop, 0, 0);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(778, 478);
            this.tlpForm.TabIndex = 15;
            // 
            // tlpName
            // 
            this.tlpName.ColumnCount = 3;
            this.tlpName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpName.Controls.Add(this.kcbLike, 0, 0);
            this.tlpName.Controls.Add(this.ktbDisplayNameTop, 1, 0);
            this.tlpName.Controls.Add(this.kcbVisible, 2, 0);
            this.tlpName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpName.Location = new System.Drawing.Point(0, 50);
            this.tlpName.Margin = new System.Windows.Forms.Padding(0);
            this.tlpName.Name = "tlpName";
            this.tlpName.RowCount = 1;
            this.tlpName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpName.Size = new System.Drawing.Size(778, 30);
            this.tlpName.TabIndex = 79;
            // 
            // kcbLike
            // 
            this.kcbLike.AutoCheck = false;
            this.kcbLike.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kcbLike.Images.CheckedNormal = global::LormeVan.UI.Properties.Resources.Star_Checked24;
            this.kcbLike.Images.CheckedPressed = global::LormeVan.UI.Properties.Resources.Star_Checked24;
            this.kcbLike.Images.CheckedTracking = global::LormeVan.UI.Properties.Resources.Star_Checked24;
            this.kcbLike.Images.UncheckedNormal = global::LormeVan.UI.Properties.Resources.Star_Unchecked24;
            this.kcbLike.Images.UncheckedPressed = global::LormeVan.UI.Properties.Resources.Star_Unchecked24;
            this.kcbLike.Images.UncheckedTracking = global::LormeVan.UI.Properties.Resources.Star_Unchecked24;
            this.kcbLike.Location = new System.Drawing.Point(3, 3);
            this.kcbLike.Name = "kcbLike";
            this.kcbLike.Size = new System.Drawing.Size(30, 24);
            this.kcbLike.TabIndex = 28;
            this.kcbLike.Values.Text = "";
            this.kcbLike.Click += new System.EventHandler(this.kcbLike_Click);
            // 
            // ktbDisplayNameTop
            // 
            this.ktbDisplayNameTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ktbDisplayNameTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDisplayNameTop.Location = new System.Drawing.Point(33, 3);
            this.ktbDisplayNameTop.Name = "ktbDisplayNameTop";
            this.ktbDisplayNameTop.Size = new System.Drawing.Size(712, 26);
            this.ktbDisplayNameTop.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbDisplayNameTop.StateCommon.Content.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbDisplayNameTop.TabIndex = 27;
            this.ktbDisplayNameTop.Text = "Наименование товара";
            // 
            // kcbVisible
            // 
            this.kcbVisible.AutoCheck = false;
            this.kcbVisible.Checked = true;
            this.kcbVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kcbVisible.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kcbVisible.Images.CheckedNormal = global::LormeVan.UI.Properties.Resources.Visible24;
            this.kcbVisible.Images.CheckedPressed = global::LormeVan.UI.Properties.Resources.Visible24;
            this.kcbVisible.Images.CheckedTracking = global::LormeVan.UI.Properties.Resources.Visible24;
            this.kcbVisible.Images.UncheckedNormal = global::LormeVan.UI.Properties.Resources.Invisible24;
            this.kcbVisible.Images.UncheckedPressed = global::LormeVan.UI.Properties.Resources.Invisible24;
            this.kcbVisible.Images.UncheckedTracking = global::LormeVan.UI.Properties.Resources.Invisible24;
            this.kcbVisible.Location = new System.Drawing.Point(751, 3);
            this.kcbVisible.Name = "kcbVisible";
            this.kcbVisible.Size = new System.Drawing.Size(30, 24);
            this.kcbVisible.TabIndex = 14;
            this.kcbVisible.Values.Text = "";
            this.kcbVisible.Click += new System.EventHandler(this.kcbVisible_Click);
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 3;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop.Controls.Add(this.flpTop, 0, 0);
            this.tlpTop.Controls.Add(this.pSearch, 2, 0);
            this.tlpTop.Controls.Add(this.kdbPrint, 1, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Size = new System.Drawing.Size(778, 50);
            this.tlpTop.TabIndex = 80;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbSaveClose);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(472, 50);
            this.flpTop.TabIndex = 78;
            // 
            // kbSaveClose
            // 
            this.kbSaveClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSaveClose.Location = new System.Drawing.Point(3, 3);
            this.kbSaveClose.Name = "kbSaveClose";
            this.kbSaveClose.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSaveClose.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSaveClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSaveClose.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSaveClose.Size = new System.Drawing.Size(202, 44);
            this.kbSaveClose.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSaveClose.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSaveClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSaveClose.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSaveClose.StateCommon.Border.Rounding = 20F;
            this.kbSaveClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSaveClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSaveClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSaveClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSaveClose.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSaveClose.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSaveClose.StateTracking.Border.Rounding = 20F;
            this.kbSaveClose.TabIndex = 21;
            this.kbSaveClose.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kbSaveClose.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSaveClose.Values.Text = "Сохранить и закрыть";
            this.kbSaveClose.Click += new System.EventHandler(this.tsbSaveApply_Click);
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(211, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.Size = new System.Drawing.Size(44, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 23;
            this.kbSave.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSave;
            this.kbSave.Values.Text = "";
            this.kbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbClose.Location = new System.Drawing.Point(261, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.kbClose_Click);
            // 
            // pSearch
            // 
            this.pSearch.BackColor = System.Drawing.Color.Transparent;
            this.pSearch.Controls.Add(this.ktbSearch);
            this.pSearch.Location = new System.Drawing.Point(538, 0);
            this.pSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pSearch.Name = "pSearch";
            this.pSearch.Size = new System.Drawing.Size(240, 50);
            this.pSearch.TabIndex = 106;
            this.pSearch.Visible = false;
            // 
            // ktbSearch
            // 
            this.ktbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.ktbSearch.ButtonSpecs.Add(this.bsaClear);
            this.ktbSearch.CueHint.Color1 = System.Drawing.Color.DimGray;
            this.ktbSearch.CueHint.CueHintText = "Фильтр";
            this.ktbSearch.CueHint.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSearch.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbSearch.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbSearch.Location = new System.Drawing.Point(5, 10);
            this.ktbSearch.Name = "ktbSearch";
            this.ktbSearch.Size = new System.Drawing.Size(228, 31);
            this.ktbSearch.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbSearch.StateCommon.Border.Rounding = 4F;
            this.ktbSearch.StateCommon.Content.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ktbSearch.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ktbSearch.TabIndex = 0;
            this.ktbSearch.WordWrap = false;
            this.ktbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            // 
            // bsaClear
            // 
            this.bsaClear.Image = ((System.Drawing.Image)(resources.GetObject("bsaClear.Image")));
            this.bsaClear.UniqueName = "5af66001fa12478abb054e9a3a36d709";
            this.bsaClear.Click += new System.EventHandler(this.btnClearSearch_Click);
            // 
            // kdbPrint
            // 
            this.kdbPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbPrint.KryptonContextMenu = this.kcmPrint;
            this.kdbPrint.Location = new System.Drawing.Point(475, 3);
            this.kdbPrint.Name = "kdbPrint";
            this.kdbPrint.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kdbPrint.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kdbPrint.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbPrint.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbPrint.Size = new System.Drawing.Size(60, 44);
            this.kdbPrint.Splitter = false;
            this.kdbPrint.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kdbPrint.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kdbPrint.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbPrint.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbPrint.StateCommon.Border.Rounding = 20F;
            this.kdbPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F);
            this.kdbPrint.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kdbPrint.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kdbPrint.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbPrint.TabIndex = 110;
            this.kdbPrint.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kdbPrint.Values.Image = ((System.Drawing.Image)(resources.GetObject("kdbPrint.Values.Image")));
            this.kdbPrint.Values.Text = "";
            // 
            // kcmPrint
            // 
            this.kcmPrint.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3});
            this.kcmPrint.StateCommon.ControlInner.Back.Color1 = System.Drawing.Color.White;
            this.kcmPrint.StateCommon.ControlInner.Back.Color2 = System.Drawing.Color.White;
            this.kcmPrint.StateCommon.ControlOuter.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kcmPrint.StateCommon.ControlOuter.Border.Rounding = 4F;
            this.kcmPrint.StateCommon.ItemImageColumn.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcmPrint.StateCommon.ItemImageColumn.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiPrintPriceTagDefault,
            this.kcmiPrintLabelDefault,
            this.kcmiPrintGoodCard,
            this.kcmiRecipe,
            this.kryptonContextMenuSeparator2,
            this.kcmiPreview});
            // 
            // kcmiPrintPriceTagDefault
            // 
            this.kcmiPrintPriceTagDefault.Text = "Ценник";
            // 
            // kcmiPrintLabelDefault
            // 
            this.kcmiPrintLabelDefault.Text = "Этикетка";
            // 
            // kcmiPrintGoodCard
            // 
            this.kcmiPrintGoodCard.Text = "Карточка товара";
            // 
            // kcmiRecipe
            // 
            this.kcmiRecipe.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems4});
            this.kcmiRecipe.Text = "Рецепт";
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiProdAct,
            this.kcmiCalcCard,
            this.kcmiTTK,
            this.kcmiTK});
            // 
            // kcmiProdAct
            // 
            this.kcmiProdAct.Text = "Акт проработки";
            // 
            // kcmiCalcCard
            // 
            this.kcmiCalcCard.Text = "Калькуляционная карточка";
            // 
            // kcmiTTK
            // 
            this.kcmiTTK.Text = "Технико-технологическая карта";
            // 
            // kcmiTK
            // 
            this.kcmiTK.Text = "Технологическая карта";
            // 
            // kcmiPreview
            // 
            this.kcmiPreview.CheckOnClick = true;
            this.kcmiPreview.Text = "Предпросмотр";
            // 
            // ilStatus
            // 
            this.ilStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStatus.ImageStream")));
            this.ilStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.ilStatus.Images.SetKeyName(0, "Visible24.png");
            this.ilStatus.Images.SetKeyName(1, "Invisible24.png");
            // 
            // FGoodsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(784, 481);
            this.Controls.Add(this.tlpForm);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 520);
            this.Name = "FGoodsEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Товар";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FGoodsEdit_FormClosing);
            this.Load += new System.EventHandler(this.FGoodsEdit_Load);
            this.cmsAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvModifiers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrices)).EndInit();
            this.tlpBalance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbObjects.Panel)).EndInit();
            this.kgbObjects.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbObjects)).EndInit();
            this.kgbObjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOperations.Panel)).EndInit();
            this.kgbOperations.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOperations)).EndInit();
            this.kgbOperations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnalogs)).EndInit();
            this.tlpRecipe.ResumeLayout(false);
            this.pRecipe.ResumeLayout(false);
            this.pRecipe.PerformLayout();
            this.tlpRecipeInfo.ResumeLayout(false);
            this.tlpRecipeInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgRecipe.Panel)).EndInit();
            this.kgRecipe.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgRecipe)).EndInit();
            this.kgRecipe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecipe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcodeList)).EndInit();
            this.tlpPricesHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPeriodHistory.Panel)).EndInit();
            this.kgbPeriodHistory.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPeriodHistory)).EndInit();
            this.kgbPeriodHistory.ResumeLayout(false);
            this.tlpPeriodHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbObjectsHist.Panel)).EndInit();
            this.kgbObjectsHist.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbObjectsHist)).EndInit();
            this.kgbObjectsHist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbObjectsHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPricesGroups.Panel)).EndInit();
            this.kgbPricesGroups.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPricesGroups)).EndInit();
            this.kgbPricesGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbPricesGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPricesHistory)).EndInit();
            this.pMargin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMargin.Panel)).EndInit();
            this.kgbMargin.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMargin)).EndInit();
            this.kgbMargin.ResumeLayout(false);
            this.tlpCommonData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbStatus.Panel)).EndInit();
            this.kgbStatus.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbStatus)).EndInit();
            this.kgbStatus.ResumeLayout(false);
            this.cmsLike.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPrintName.Panel)).EndInit();
            this.kgbPrintName.Panel.ResumeLayout(false);
            this.kgbPrintName.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPrintName)).EndInit();
            this.kgbPrintName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTypesGoodsFP.Panel)).EndInit();
            this.kgbTypesGoodsFP.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTypesGoodsFP)).EndInit();
            this.kgbTypesGoodsFP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbTypesGoodsFP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMeasureAdv.Panel)).EndInit();
            this.kgbMeasureAdv.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMeasureAdv)).EndInit();
            this.kgbMeasureAdv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbMeasureAdv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRatio.Panel)).EndInit();
            this.kgbRatio.Panel.ResumeLayout(false);
            this.kgbRatio.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRatio)).EndInit();
            this.kgbRatio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner.Panel)).EndInit();
            this.kgbPartner.Panel.ResumeLayout(false);
            this.kgbPartner.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner)).EndInit();
            this.kgbPartner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization.Panel)).EndInit();
            this.kgbOrganization.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization)).EndInit();
            this.kgbOrganization.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbOrganization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTags.Panel)).EndInit();
            this.kgbTags.Panel.ResumeLayout(false);
            this.kgbTags.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTags)).EndInit();
            this.kgbTags.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbHotKey.Panel)).EndInit();
            this.kgbHotKey.Panel.ResumeLayout(false);
            this.kgbHotKey.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbHotKey)).EndInit();
            this.kgbHotKey.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbButtonName.Panel)).EndInit();
            this.kgbButtonName.Panel.ResumeLayout(false);
            this.kgbButtonName.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbButtonName)).EndInit();
            this.kgbButtonName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPreviewGoodButton.Panel)).EndInit();
            this.kgbPreviewGoodButton.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPreviewGoodButton)).EndInit();
            this.kgbPreviewGoodButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptions.Panel)).EndInit();
            this.kgbOptions.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptions)).EndInit();
            this.kgbOptions.ResumeLayout(false);
            this.flpOptions.ResumeLayout(false);
            this.flpOptions.PerformLayout();
            this.tlpProperties.ResumeLayout(false);
            this.tlpMainData.ResumeLayout(false);
            this.tlpImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbImage.Panel)).EndInit();
            this.kgbImage.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbImage)).EndInit();
            this.kgbImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbVideoDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName.Panel)).EndInit();
            this.kgbDisplayName.Panel.ResumeLayout(false);
            this.kgbDisplayName.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).EndInit();
            this.kgbDisplayName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbArticle.Panel)).EndInit();
            this.kgbArticle.Panel.ResumeLayout(false);
            this.kgbArticle.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbArticle)).EndInit();
            this.kgbArticle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaxSystem.Panel)).EndInit();
            this.kgbTaxSystem.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaxSystem)).EndInit();
            this.kgbTaxSystem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbTaxSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDescription.Panel)).EndInit();
            this.kgbDescription.Panel.ResumeLayout(false);
            this.kgbDescription.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDescription)).EndInit();
            this.kgbDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbBarcodeMain.Panel)).EndInit();
            this.kgbBarcodeMain.Panel.ResumeLayout(false);
            this.kgbBarcodeMain.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBarcodeMain)).EndInit();
            this.kgbBarcodeMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbBarcodeWeight.Panel)).EndInit();
            this.kgbBarcodeWeight.Panel.ResumeLayout(false);
            this.kgbBarcodeWeight.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBarcodeWeight)).EndInit();
            this.kgbBarcodeWeight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbType.Panel)).EndInit();
            this.kgbType.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbType)).EndInit();
            this.kgbType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCode.Panel)).EndInit();
            this.kgbCode.Panel.ResumeLayout(false);
            this.kgbCode.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCode)).EndInit();
            this.kgbCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbVatGroups.Panel)).EndInit();
            this.kgbVatGroups.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbVatGroups)).EndInit();
            this.kgbVatGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbVatGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMarkProductionType.Panel)).EndInit();
            this.kgbMarkProductionType.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMarkProductionType)).EndInit();
            this.kgbMarkProductionType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbMarkProductionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMeasureMain.Panel)).EndInit();
            this.kgbMeasureMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMeasureMain)).EndInit();
            this.kgbMeasureMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbMeasureMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptionsCommon.Panel)).EndInit();
            this.kgbOptionsCommon.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptionsCommon)).EndInit();
            this.kgbOptionsCommon.ResumeLayout(false);
            this.flpOptinosCommon.ResumeLayout(false);
            this.flpOptinosCommon.PerformLayout();
            this.cmsProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).EndInit();
            this.knMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpSummary)).EndInit();
            this.kpSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.knSummary)).EndInit();
            this.knSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpBalance)).EndInit();
            this.kpBalance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpPricesHistory)).EndInit();
            this.kpPricesHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpMain)).EndInit();
            this.kpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.knCommon)).EndInit();
            this.knCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpFavorites)).EndInit();
            this.kpFavorites.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpCommon)).EndInit();
            this.kpCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpAdvanced)).EndInit();
            this.kpAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpPrices)).EndInit();
            this.kpPrices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpBarcodes)).EndInit();
            this.kpBarcodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpAlcoholInfo)).EndInit();
            this.kpAlcoholInfo.ResumeLayout(false);
            this.tlpAlcohol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlcohol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpProperties)).EndInit();
            this.kpProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpMinQuantity)).EndInit();
            this.kpMinQuantity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMinQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpAttributes)).EndInit();
            this.kpAttributes.ResumeLayout(false);
            this.tlpAttributes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbImageAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgAttributes.Panel)).EndInit();
            this.kgAttributes.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgAttributes)).EndInit();
            this.kgAttributes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpRecipe)).EndInit();
            this.kpRecipe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpAnalogs)).EndInit();
            this.kpAnalogs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgAnalogs.Panel)).EndInit();
            this.kgAnalogs.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgAnalogs)).EndInit();
            this.kgAnalogs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpModifiers)).EndInit();
            this.kpModifiers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgModifiers.Panel)).EndInit();
            this.kgModifiers.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgModifiers)).EndInit();
            this.kgModifiers.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            this.tlpName.ResumeLayout(false);
            this.tlpName.PerformLayout();
            this.tlpTop.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.pSearch.ResumeLayout(false);
            this.pSearch.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
