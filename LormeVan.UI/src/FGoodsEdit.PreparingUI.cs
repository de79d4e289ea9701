/*
 * Prepares the goods edit form for use. It fills captions, tooltips and column headers from the
 * Lang resources, adapts combo boxes to the configured country, binds controls to the shared good
 * object and its Property, lists the cameras, and loads the good's image and attached file. The
 * methods read the form's good field, so it must be set before they run, and PreparingUI also
 * calls loaders kept elsewhere in the class. Picture boxes are always emptied through
 * ClearPictureBoxImage, which disposes the old image before a new one takes its place.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.BusinesLogic;
using DataGridViewAutoFilter;

namespace LormeVan.UI
{
    public partial class FGoodsEdit : ThemeForm
    {
        /// <summary>
        /// Only assigns display texts and changes no data, so it can run again after a language
        /// switch. It needs the designer-created controls to exist already. Krypton tooltip and
        /// header values are cast to HeaderValuesBase to reach their Heading and Description.
        /// </summary>
        private void TranslateUI()
        {
            bsaAutoCode.ToolTipBody = Lang.ПриУстановкеОпцииСгенерируетАвтоматическиКодТовара;
            ((HeaderValuesBase)ktbBarcodeMain.ToolTipValues).Heading = Lang.ОсновнойШтрихкод;
            ((HeaderValuesBase)kgbStatus.ToolTipValues).Heading = Lang.Status;
            ((HeaderValuesBase)kgbStatus.ToolTipValues).Description = Lang.ПозволяетСкрытьИлиПоказатьТоварВСправочнике;
            // Context menu items for the barcode kind, the image actions and the button look; the
            // two Apply items come again under the 2 suffix further down.
            this.tsmiDefaultEAN13.Text = Lang.ОбычныйEAN13;
            this.tsmiBarcodeWeight.Text = Lang.ВесовойWwWwwc;
            this.tsmiCompressImage.Text = Lang.СжиматьИзображение;
            this.tsmiPasteImageBuffer.Text = Lang.ВставитьИзображениеИзБуфера;
            this.tsmiRemoveImage.Text = Lang.УдалитьИзображение;
            this.tsmiChangeColorButton.Text = Lang.ИзменитьЦветКнопки;
            this.tsmiChangeFontButton.Text = Lang.ИзменитьШрифтКнопки;
            this.tsmiApplyForGroups.Text = Lang.ПрименитьДляТоваровИзГруппы;
            this.tsmiApplyForAllGoods.Text = Lang.ПрименитьДляВсехТоваров;
            ((HeaderValuesBase)ktbPrintName.ToolTipValues).Heading = Lang.PrintName;
            ((HeaderValuesBase)ktbPrintName.ToolTipValues).Description = Lang.ИмяКотороеБудетОтображатьсяВЛюбыхПечатныхДокументахИКассовыхЧеках;
            ((HeaderValuesBase)ktbDisplayName.ToolTipValues).Description = Lang.ИмяКотороеБудетИспользоватьсяВнутриПрограммы;
            ((HeaderValuesBase)kgbButtonName.Values).Heading = Lang.ButtonName;
            ((HeaderValuesBase)ktbButtonName.ToolTipValues).Heading = Lang.ButtonName;
            ((HeaderValuesBase)ktbButtonName.ToolTipValues).Description = Lang.ИмяКотороеБудетОтображатьсяНаКнопкеТовараВФронте;
            ((HeaderValuesBase)kcbMarkProductionType.ToolTipValues).Description = Lang.ВидПродукцииУказываетсяТолькоДляМаркируемыхТоваров;
            bsaRefreshMaxCode.ToolTipBody = Lang.ОбновитьЗначениеМаксимальныхКодовДляТовара;
            ((HeaderValuesBase)kbPhoto.ToolTipValues).Heading = Lang.СделатьСнимок;
            ((HeaderValuesBase)kbOpenImage.ToolTipValues).Heading = Lang.ВыбратьИзображение;
            // Modifier grid columns; the two button columns set both their text and their tooltip.
            this.colModifierCode.HeaderText = Lang.Code;
            this.colModifierName.HeaderText = Lang.DisplayName;
            this.colModifierMeasure.HeaderText = Lang.ЕдИзм;
            this.colModifierQuantity.HeaderText = Lang.КолВо;
            this.colModifierOpen.Text = Lang.OpenDictionaryGoods;
            this.colModifierOpen.ToolTipText = Lang.OpenDictionaryGoods;
            this.colModifierRemove.Text = Lang.УдалитьАналог;
            this.colModifierRemove.ToolTipText = Lang.УдалитьАналог;
            this.colPrice.HeaderText = Lang.Price;
            this.colPriceGroupName.HeaderText = Lang.Тип;
            ((HeaderValuesBase)kgbType.Values).Heading = Lang.Тип;
            ((HeaderValuesBase)kgbBarcodeMain.Values).Heading = Lang.ОсновнойШтрихкод;
            ((HeaderValuesBase)kgbStatus.Values).Heading = Lang.Status;
            ((HeaderValuesBase)kgbPrintName.Values).Heading = Lang.PrintName;
            ((HeaderValuesBase)kgbDisplayName.Values).Heading = Lang.Товар;
            ((HeaderValuesBase)kgbCode.Values).Heading = Lang.Code;
            this.kgbOperations.Text = Lang.Операция;
            ((HeaderValuesBase)kbGetBalance.ToolTipValues).Heading = Lang.Сформировать;
            this.kgbObjects.Text = Lang.Object;
            // Analog grid columns, set up in the same way as the modifier grid above.
            this.colAnalogCode.HeaderText = Lang.Code;
            this.colAnalogName.HeaderText = Lang.DisplayName;
            this.colAnalogMeasure.HeaderText = Lang.ЕдИзм;
            this.colAnalogOpen.Text = Lang.OpenDictionaryGoods;
            this.colAnalogOpen.ToolTipText = Lang.OpenDictionaryGoods;
            this.colAnalogRemove.Text = Lang.УдалитьАналог;
            this.colAnalogRemove.ToolTipText = Lang.УдалитьАналог;
            // Recipe component grid, including the nutrition values and the cold and hot
            // processing loss columns.
            this.colComponentName.HeaderText = Lang.Ингредиент;
            this.colComponentMeasure.HeaderText = Lang.ЕдИзм;
            this.colComponentPriceIn.HeaderText = Lang.ПрихЦена;
            this.colComponentQuantity.HeaderText = Lang.КолВо;
            this.colProteins.HeaderText = Lang.Белки;
            this.colFats.HeaderText = Lang.Жиры;
            this.colCarbohydrates.HeaderText = Lang.Углеводы;
            this.colCalories.HeaderText = Lang.Калории;
            this.colColdLoss.HeaderText = Lang.ХолОбр;
            this.colHotLoss.HeaderText = Lang.ГорОбр;
            this.colDescription.HeaderText = Lang.Description;
            this.colPreparation.HeaderText = Lang.Приготовление;
            this.cbRecipeInfo.Text = Lang.ПоказатьОписаниеКРецепту;
            // These three labels are format strings, and each gets 0 as its only argument, so the
            // figures read zero on first show.
            this.lblPriceIn.Text = string.Format(Lang.Себестоимость, 0);
            this.lblWeightBrutto.Text = string.Format(Lang.ВесБрутто, 0);
            this.lblWeightNetto.Text = string.Format(Lang.ВесСУчётомПотерь, 0);
            this.lblRecipePreparation.Text = Lang.Приготовление;
            this.lblRecipeDescription.Text = Lang.ОписаниеРецепта;
            // Property grid value column; the attribute grid below has its own value column with
            // the same text.
            this.colValueProperty.HeaderText = Lang.Значение;
            this.llGoodFile.Text = Lang.ПрикрепитьФайлКТовару;
            this.colValueAttribute.HeaderText = Lang.Значение;
            this.comAttributeMeasure.HeaderText = Lang.ЕдИзм;
            this.colPriceInAttribute.HeaderText = Lang.ПриходнаяЦена;
            this.colPriceAttribute.HeaderText = Lang.Price;
            this.colBarcodeAttribute.HeaderText = Lang.Barcode;
            this.colExpirationDateAttribute.HeaderText = Lang.СрокГодности;
            this.colGroupingAttribute.HeaderText = Lang.Группировка;
            this.colQuantityAttribute.HeaderText = Lang.КолВо;
            // Attribute edit and delete button columns.
            this.colEditAttribute.Text = Lang.Редактировать;
            this.colEditAttribute.ToolTipText = Lang.Редактировать;
            this.colDeleteAttribute.Text = Lang.Удалить;
            this.colDeleteAttribute.ToolTipText = Lang.Удалить;
            // Cue hint shown in the empty search box.
            ktbSearch.CueHint.CueHintText = Lang.Фильтр;
            this.colBarcode.HeaderText = Lang.Barcode;
            this.kgbPricesGroups.Text = Lang.ЦеноваяГруппа;
            ((HeaderValuesBase)kbGetPricesGistory.ToolTipValues).Heading = Lang.Сформировать;
            ((HeaderValuesBase)kgbObjectsHist.Values).Heading = Lang.Object;
            ((HeaderValuesBase)kgbMarkProductionType.Values).Heading = "Тип маркировки";
            ((HeaderValuesBase)kgbOrganization.Values).Heading = Lang.ОрганизацияДляОтчётов;
            this.btnPreviewGoodButton.Text = Lang.ТестовыйТовар;
            ((HeaderValuesBase)kgbTaxSystem.ToolTipValues).Heading = Lang.СистемаНалогообложения;
            ((HeaderValuesBase)kgbTypesGoodsFP.Values).Heading = Lang.ПризнакПредметаРасчета;
            ((HeaderValuesBase)kgbVatGroups.Values).Heading = Lang.ГруппаНДС;
            ((HeaderValuesBase)kgbRatio.Values).Heading = Lang.Коэффициент;
            ((HeaderValuesBase)kgbMeasureAdv.Values).Heading = Lang.ДопЕдИзм;
            ((HeaderValuesBase)kgbMeasureMain.Values).Heading = Lang.ЕдИзм;
            // The filter holds text|pattern pairs: the first entry lets only jpg, jpeg and png
            // files be picked, the second allows any file.
            ofdImage.Filter = Lang.Изображения + "|*.jpg; *.jpeg; *.png|" + Lang.ВсеФайлы + "|*.*";
            ofdImage.Title = Lang.ВыберитеИзображение;
            ((HeaderValuesBase)kgbDescription.Values).Heading = Lang.Description;
            // Navigator page titles, from the barcodes page through the properties page.
            kpBarcodes.Text = Lang.Штрихкоды;
            ((HeaderValuesBase)kgbBarcodeWeight.Values).Heading = Lang.BarcodeWeight;
            kpBalance.Text = Lang.ДвижениеТоваров;
            kpModifiers.Text = Lang.Модификаторы;
            kpAnalogs.Text = Lang.Аналоги;
            kpAttributes.Text = Lang.Характеристики;
            kpRecipe.Text = Lang.Рецепт;
            kpProperties.Text = Lang.Свойства;
            ((HeaderValuesBase)kgbPreviewGoodButton.Values).Heading = Lang.ВнешнийВидКнопкиВФронте;
            ((HeaderValuesBase)kgbPartner.Values).Heading = Lang.Partner;
            ((HeaderValuesBase)kgbPartner.Values).Description = "Используется для указания агента";
            // Partner button specs take a title, not a heading, for their tooltips.
            bsaClearPartner.ToolTipTitle = Lang.УдалениеПартнёра;
            bsaOpenPartner.ToolTipTitle = Lang.ВыборПартнёраИзСправочника;
            ((HeaderValuesBase)kgbHotKey.Values).Heading = Lang.СочетаниеКлавиш;
            bsaClearHotKey.ToolTipTitle = Lang.ОчиститьПолеПоиска;
            kpPrices.Text = Lang.Цены;
            kpPricesHistory.Text = Lang.История;
            ((HeaderValuesBase)kgbMargin.Values).Heading = Lang.Margin;
            kdbAddAtribute.Text = Lang.Добавить;
            kpMain.Text = Lang.Основные;
            ((HeaderValuesBase)kgbArticle.Values).Heading = Lang.Артикул;
            ((HeaderValuesBase)kgbTags.Values).Heading = Lang.Tags;
            // Each subtype menu item gets a bracketed number before its name. The alcohol item
            // takes its number from the EGoodSubType enum value, while the other three use fixed
            // literals.
            this.tsmiAlkohol.Text = $"[{(int)EGoodSubType.Alсohol}] " + Lang.Алкоголь;
            this.tsmiTabacсo.Text = "[5] " + Lang.Табак;
            this.tsmiShoes.Text = "[1520] " + Lang.Обувь;
            this.tsmiDrugs.Text = "[3] " + Lang.ОбщийОдеждаЛекарстваИТД;
            this.tsmiApplyForGroups2.Text = Lang.ПрименитьДляТоваровИзГруппы;
            this.tsmiApplyForAllGoods2.Text = Lang.ПрименитьДляВсехТоваров;
            // Save, print and the print menu items; the KryptonButton tooltip values here need no
            // cast.
            kbSaveClose.Text = Lang.СохранитьИЗакрыть;
            this.kbSave.ToolTipValues.Heading = Lang.Save;
            this.kbSave.ToolTipValues.Description = Lang.СохранитьТоварБезЗакрытияОкна;
            this.kdbPrint.ToolTipValues.Heading = Lang.Печать;
            this.kcmiPrintPriceTagDefault.Text = Lang.Ценник;
            this.kcmiPrintLabelDefault.Text = Lang.Этикетки;
            this.kcmiPrintGoodCard.Text = Lang.КарточкаТовара;
            this.kcmiRecipe.Text = Lang.Рецепт;
            this.kcmiProdAct.Text = Lang.АктПроработки;
            this.kcmiCalcCard.Text = Lang.КалькуляционнаяКарточка;
            this.kcmiTTK.Text = Lang.ТехникоТехнологическаяКарта;
            this.kcmiTK.Text = Lang.ТехнологическаяКарта;
            this.kcmiPreview.Text = Lang.Предпросмотр;
            // This page title is a literal string and does not go through Lang.
            kpMinQuantity.Text = "Мин. кол-ва";
            ((HeaderValuesBase)kgbOptions.Values).Heading = Lang.Опции;
            chbWeight.Text = Lang.ДробноеКоличество;
            chbGoodNotPrint.Text = Lang.НепечатаемыйТовар;
            // The import dialog allows any file, unlike the image dialog above.
            ofdImportFile.Filter = Lang.ВсеФайлы + "|*.*";
            chbAskAge.Text = Lang.ЗапросВозраста;
            // Set .Text for loc here
            this.Text = Lang.Товар;
        }

        /// <summary>
        /// ORs one extended window style bit into the parameters the base form builds. WinForms
        /// reads these when it creates the window handle, so the bit only takes effect then, and
        /// the OR keeps every style the base already set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var p = base.CreateParams;
                p.ExStyle |= 0x02000000;
                return p;
            }
        }

        /// <summary>
        /// Shows the image of the attribute that bsAttributes now points at. Bytes held in
        /// ImageData win. Without them, an attribute with a zero GoodID or ID just clears the box,
        /// and any other attribute has its image fetched through good.GetImage by its ID.
        /// </summary>
        private void bsAttributes_CurrentItemChanged(object sender, EventArgs e)
        {
            // With no current item the picture box is left as it is.
            if (bsAttributes.Current == null)
                return;
            GoodAttribute_v3 currentAttribute = (GoodAttribute_v3)bsAttributes.Current;
            Bitmap temp;

            if (currentAttribute.ImageData != null && currentAttribute.ImageData.Length > 0)
            {
                // A GDI+ Bitmap built from a stream needs that stream to stay open. The copy made
                // with new Bitmap(loaded) lets both the stream and the first bitmap be disposed,
                // while the box keeps its own image.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(currentAttribute.ImageData))
                {
                    using (Bitmap loaded = new Bitmap(ms))
                    {
                        ClearPictureBoxImage(pbImageAttribute);
                        pbImageAttribute.Image = new Bitmap(loaded);
                    }
                }
            }
            else
            {
                // A zero on either ID means there is nothing to fetch, so the box is only emptied.
                if (currentAttribute.GoodID == 0 || currentAttribute.ID == 0)
                {
                    ClearPictureBoxImage(pbImageAttribute);
                    return;
                }
                    

                // The image is fetched before the box is cleared, so the old picture stays visible
                // until the new one is ready.
                temp = good.GetImage(currentAttribute.ID);
                ClearPictureBoxImage(pbImageAttribute);
                pbImageAttribute.Image = temp;
            }
        }
        /// <summary>
        /// Fills the country-specific combo boxes according to CurrentSettings_v2.Country.
        /// </summary>
        private void PreparingRegionalOptions()
        {
            // The stored int is cast to COUNTRY. Any value without a case of its own goes to
            // default and changes nothing.
            switch ((COUNTRY)CurrentSettings_v2.Country)
            {
                default: // Default
                    break;
                // Fiscal item types and tax systems are bound by ID and Name, and their group
                // boxes are made visible only here. Mark types bind by Value instead of ID.
                case COUNTRY.Россия:
                    kcbTypesGoodsFP.DataSource = ItemType.FiscalTypes();
                    kcbTypesGoodsFP.ValueMember = "ID";
                    kcbTypesGoodsFP.DisplayMember = "Name";
                    kcbTaxSystem.DataSource = ItemType.TaxTypes();
                    kcbTaxSystem.ValueMember = "ID";
                    kcbTaxSystem.DisplayMember = "Name";
                    kcbMarkProductionType.DataSource = ItemType.MarkTypes();
                    kcbMarkProductionType.ValueMember = "Value";
                    kcbMarkProductionType.DisplayMember = "Name";
                    kgbTypesGoodsFP.Visible = true;
                    kgbTaxSystem.Visible = true;
                    break;
                case COUNTRY.Украина:
                    // N2 shows two decimals with group separators, e.g. 1234.5 is shown as
                    // 1,234.50 under an en-US culture. It applies to both the price grid and the
                    // attribute price column.
                    dgvPrices.Columns["colPrice"].DefaultCellStyle.Format = "N2";
                    dgvAttributes.Columns["colPriceAttribute"].DefaultCellStyle.Format = "N2";
                    kcbMarkProductionType.DataSource = ItemType.MarkTypes();
                    kcbMarkProductionType.ValueMember = "Value";
                    kcbMarkProductionType.DisplayMember = "Name";
                    break;
                // These two countries get no regional setup at all.
                case COUNTRY.Казахстан:
                case COUNTRY.Armenia:
                    break;
                // These two countries only get the mark type list.
                case COUNTRY.Беларусь:
                case COUNTRY.Abkhazia:
                    kcbMarkProductionType.DataSource = ItemType.MarkTypes();
                    kcbMarkProductionType.ValueMember = "Value";
                    kcbMarkProductionType.DisplayMember = "Name";
                    break;
            }
        }

        /// <summary>
        /// Подготавливаем UI
        /// </summary>
        private void PreparingUI()
        {
            // Recipe and attribute pages are hidden, together with the recipe print item, whatever
            // the good holds.
            this.kpRecipe.Visible = false; // Рецепты нужно обрабатывать по другому...
            this.kpAttributes.Visible = false; // Характеристики пока не актуальны...
            this.kcmiRecipe.Visible = false;

            /*Проверяем есть ли файл привязанный к товару*/
            LoadAttachFile();

            ChangeStatus(good.Status);
            // Auto code generation is offered only when typeChange is not Change, so an existing
            // code can't be regenerated while editing.
            bsaAutoCode.Enabled = (typeChange != TypesChanges.Change) ? ButtonEnabled.True : ButtonEnabled.False;

            ChangeTypeId();
            LoadTpBalance();
            LoadTpPricesHistory();
            SetVisibleSummaryPage();
            // Uses whatever heading kgbDisplayName has at this moment, which TranslateUI sets. For
            // example, a heading of X and a name of Milk give the title "X: Milk".
            this.Text = kgbDisplayName.Values.Heading + ": " + good.DisplayName;
            // With MaxCode 125, the description under the code box reads "М:125".
            kgbCode.Values.Description = "М:" + MaxCode;
            // The not-printed option is shown only to users whose role is Поддержка.
            chbGoodNotPrint.Visible = CurrentSettings_v2.ActiveUser.RoleID == (int)ERoleName.Поддержка;
            /*Страница с информацией об алкоголе*/
            if (CurrentSettings_v2.Country == (int)COUNTRY.Россия)
                kpAlcoholInfo.Visible = (good.Property.GoodSubType == EGoodSubType.Alсohol
                                         || good.Property.GoodSubType == EGoodSubType.AlcoholMarked
                                         || good.Property.GoodSubType == EGoodSubType.AlcoholATO);

            /*Да, в UI так тоже можно сделать :-)*/
            dgvPrices.CurrentCell = dgvPrices["colPrice", 1];
            // A missing ChangePrice key gives false, which makes the price grid read-only.
            dgvPrices.ReadOnly = !Configuration_v2.GetBool("ChangePrice", false);
            SelectPage();
            Deserializing();
            // Only the pages selected right now in the two navigators are loaded at this point.
            EnsureLazyCommonPageLoaded(knCommon.SelectedPage);
            EnsureLazyMainPageLoaded(knMain.SelectedPage);
            // A new good (ID 0) opens with the cursor in the code box.
            if (good.ID == 0) ktbCode.Select();
        }


        /// <summary>
        /// Подготовка привязки
        /// </summary>
        private void PreparingBindings()
        {
            // All bindings run inside one try. An exception from any step ends the remaining
            // steps, and it is logged as critical with the method name.
            try
            {
                SafeBind(ktbCode, "Text", good, "Code");
                SafeBind(ktbArticle, "Text", good, "Article");
                // Both the top name box and the main name box are bound to DisplayName, so typing
                // in one updates the other through the good.
                SafeBind(ktbDisplayNameTop, "Text", good, "DisplayName");
                SafeBind(ktbDisplayName, "Text", good, "DisplayName");
                SafeBind(ktbPrintName, "Text", good, "PrintName");
                SafeBind(ktbButtonName, "Text", good, "ButtonName");

                // The preview button text is assigned once from ButtonText rather than bound.
                btnPreviewGoodButton.Text = good.ButtonText;

                SafeBind(ktbBarcodeMain, "Text", good, "Barcode");

                SafeBind(ktbBarcodeWeight, "Text", good, "BarcodeWeight");
                
                SafeBind(ktbDescription, "Text", good, "Description");

                SafeBind(kcbMeasureMain, "Text", good, "MeasureMain");

                SafeBind(kcbMeasureAdv, "Text", good, "MeasureAdv");

                SafeBind(ktbRatio, "Text", good, "Ratio");
                // A text that is not a number yet (an emptied box) stays in the box, and the good keeps its last ratio.
                ktbRatio.DataBindings[0].FormattingEnabled = true;

                // Combo boxes bind SelectedValue, so the good receives the ValueMember of the
                // chosen item. For kcbTypesGoodsFP that is ID, as PreparingRegionalOptions sets
                // it.
                SafeBind(kcbType, "SelectedValue", good, "TypeID");
                SafeBind(kcbTypesGoodsFP, "SelectedValue", good.Property, "GoodFPID");
                SafeBind(chbWeight, "Checked", good, "IsWeight");
                SafeBind(chbGoodNotPrint, "Checked", good.Property, "NotPrintGood");
                SafeBind(chbRatePrepayment, "Checked", good.Property, "RatePrepayment");
                SafeBind(chbTemplate, "Checked", good.Property, "Template");
                SafeBind(kcbTaxSystem, "SelectedValue", good.Property, "TaxSystem");
                SafeBind(kcbVatGroups, "SelectedValue", good, "VatGroupID");
                SafeBind(tbTags, "Text", good, "Tags");
                SafeBind(kcbStatus, "SelectedValue", good, "Status");
                // The preview button's back color, font and font color are bound to Property, so
                // changes to the button look are written straight back to the good.
                SafeBind(btnPreviewGoodButton, "BackColor", good.Property, "ButtonColor");
                SafeBind(btnPreviewGoodButton, "Font", good.Property, "ButtonFont");
                SafeBind(btnPreviewGoodButton, "ForeColor", good.Property, "ButtonFontColor");
                SafeBind(kcbOrganization, "SelectedValue", good.Property, "Organization");

                SafeBind(kcbMarkProductionType, "SelectedValue", good.Property, "GoodType");
                SafeBind(ktbPartner, "Text", good.Property, "Partner");
                // The box only shows the partner picked by its button: its text never goes back.
                ktbPartner.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;

                SafeBind(knudMargin, "Value", good, "Margin");
                SafeBind(chbAskAge, "Checked", good.Property, "AskAge");
                SafeBind(ktbHotKey, "Text", good.Property, "HotKey");
                EnsureHotKeyPropertyRow();
            }
            catch (System.Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FGoodsEdit.PreparingBindings]", ELogStatus.Critical, false);
            }

           
        }

        /// <summary>
        /// Lists the DirectShow video input devices found by AForge by name in kcbVideoDevice. When
        /// there are none, it adds a single placeholder item instead.
        /// </summary>
        private void PreparingVideoDevices()
        {
            // Подготовка выбора камер
            videoDevices = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
            // Корректное добавление списков и выбор активного элемента
            if (videoDevices.Count > 0)
            {
                foreach (AForge.Video.DirectShow.FilterInfo device in videoDevices)
                {
                    kcbVideoDevice.Items.Add(device.Name);
                }
            }
            else
            {
                kcbVideoDevice.Items.Add(Lang.ДоступныеКамерыНеОбнаружены);
            }

            // The list always holds at least one entry after the branch above, so index 0 exists.
            // With no camera it selects the placeholder text.
            kcbVideoDevice.SelectedIndex = 0;
        }

        /// <summary>
        /// Проверяем есть ли файлы привязанные к товару
        /// </summary>
        private void LoadAttachFile()
        {
            // A null, empty or blank path shows the attach prompt and stops here.
            if (String.IsNullOrWhiteSpace(good.Property.AttachFile)) { llGoodFile.Text = Lang.ПрикрепитьФайлКТовару; return; }

            // A path to a file that no longer exists falls back to the same attach prompt. When
            // the file exists, only its name without the folder is shown.
            FileInfo file = new FileInfo(good.Property.AttachFile);

            llGoodFile.Text = file.Exists ? String.Format(Lang.ПрикреплённыйФайлСЗначением, file.Name) : Lang.ПрикрепитьФайлКТовару;
        }

        /// <summary>
        /// Подготовка PictureBox
        /// </summary>
        private void PreparingImage()
        {
            // Index 0 asks GetImage for the good's main image rather than an attribute's image.
            ClearPictureBoxImage(pbImage);
            pbImage.Image = good.GetImage(0);
            if (pbImage.Image != null)
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // The image is re-encoded as JPEG whatever its source format, and the bytes
                    // become good.ImageData before the backup is taken.
                    pbImage.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    good.ImageData = ms.ToArray(); // Конвертируем в массив байт его;
                    good.BackupImage();// Делаем бэкап, для корректной странички предпросмотра
                }
        }
        /// <summary>
        /// Detaches the current image before disposing it, so the box never paints an image that
        /// has already been disposed. A null box or an empty box returns at once.
        /// </summary>
        private static void ClearPictureBoxImage(PictureBox pictureBox)
        {
            if (pictureBox?.Image == null)
                return;

            Image current = pictureBox.Image;
            pictureBox.Image = null;
            current.Dispose();
        }
    }
}
