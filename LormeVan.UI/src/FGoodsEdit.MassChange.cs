/*
 * Restores this goods form's saved settings, removes images, builds the context menus and runs
 * mass changes of a field for a group or for all goods. It also filters the attribute grid, drives
 * the quick-button preview, toggles recipe columns and picks an analog good. Deserializing loads
 * the settings saved under the form's Name and changes good, the window geometry and the selected
 * tabs. cmsAdvanced_Opening stores the name of the control that opened the menu in
 * cmsAdvanced.Tag. UpdateDataGoods_Click reads that Tag to decide which field to update, so a menu
 * opening must come before the click. The shared state is the good object, typeChange,
 * isFirstStart and the pending window-state fields.
 */
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FGoodsEdit : ThemeForm
    {

        /// <summary>
        /// Заполнение дефолтных настроек при создании новой номенклатуры <see cref="LormeVan.BusinesLogic.FormEdit"/>
        /// </summary>
        /// <param name="formEdit"><see cref="LormeVan.BusinesLogic.FormEdit"/></param>
        private void ApplySerializedDefaultsForCreate(FormEdit formEdit)
        {
            // Without saved form data nothing is applied and good keeps the values it was created
            // with.
            if (formEdit == null)
            {
                return;
            }

            // A zero id counts as "not saved", so only a nonzero saved VAT group or tax system
            // overwrites the new good's value.
            if (formEdit.VatGroup != 0)
            {
                good.VatGroupID = formEdit.VatGroup;
            }
            if (formEdit.TaxSystem != 0)
            {
                good.Property.TaxSystem = formEdit.TaxSystem;
            }

            // ReadValue pulls the value from the data source into the bound control property, so
            // the combos show what was just written into good rather than their old selection.
            ReadControlBindings(kcbVatGroups);
            ReadControlBindings(kcbTaxSystem);

            // Measures are stored on the good as text. The saved id is selected in the combo, and
            // the combo's display text is then copied into good.
            if (formEdit.MeasureMain != 0)
            {
                kcbMeasureMain.SelectedValue = formEdit.MeasureMain;

                // If the saved id is no longer in the list, SelectedItem stays null and
                // good.MeasureMain is not changed.
                if (kcbMeasureMain.SelectedItem != null)
                {
                    good.MeasureMain = kcbMeasureMain.Text;
                }
            }
            if (formEdit.MeasureAdv != 0)
            {
                kcbMeasureAdv.SelectedValue = formEdit.MeasureAdv;

                if (kcbMeasureAdv.SelectedItem != null)
                {
                    good.MeasureAdv = kcbMeasureAdv.Text;
                }
            }

            // Re-reading the bindings aligns the combos with good again; where the saved id was
            // not found, the combo returns to the good's own measure.
            ReadControlBindings(kcbMeasureMain);
            ReadControlBindings(kcbMeasureAdv);
        }

        /// <summary>
        /// Copies the current data-source value into every bound property of the control. A null
        /// control does nothing.
        /// </summary>
        private static void ReadControlBindings(Control control)
        {
            if (control?.DataBindings == null)
            {
                return;
            }

            foreach (Binding binding in control.DataBindings)
            {
                binding.ReadValue();
            }
        }

        /// <summary>
        /// Строковый метод загрузки функциональных настроек формы из сериализованных данных
        /// </summary>
        private void Deserializing()
        {
            try
            {
                // When no settings were saved for this form, it keeps its designer defaults and
                // isFirstStart is left unchanged.
                if (Serializing_v2.Load(Name, out var formData) == false)
                {
                    return;
                }

                // Creation applies the saved defaults to the new good. Creation and Change both
                // clear isFirstStart, and every other change type sets it.
                switch (typeChange)
                {
                    case TypesChanges.Создание:
                        ApplySerializedDefaultsForCreate(formData.FormEdit);
                        isFirstStart = false;
                        break;
                    case TypesChanges.Change:
                        isFirstStart = false;
                        break;
                    default:
                        isFirstStart = true;
                        break;
                }

                    // The saved integer is taken directly as a FormWindowState value.
                    _pendingWindowState = (FormWindowState)formData.FormEdit.WindowMode;


                // Geometry is restored only when a positive width was saved, and a zero height
                // falls back to 570. For example, saved Width 900 and Height 0 give a 900×570
                // window at the saved location.
                if (formData.FormEdit.Width > 0)
                {
                    Height = formData.FormEdit.Height == 0 ? 570 : formData.FormEdit.Height;
                    Width = formData.FormEdit.Width;
                    Location = new Point(formData.FormEdit.LocationX, formData.FormEdit.LocationY);
                }

                // A maximized state is not applied yet: the form opens Normal and
                // _applyPendingWindowState records that maximizing is still pending. A saved
                // Minimized state is never restored.
                if (_pendingWindowState == FormWindowState.Maximized)
                {
                    WindowState = FormWindowState.Normal;
                    _applyPendingWindowState = true;
                }
                else if (_pendingWindowState != FormWindowState.Minimized)
                {
                    WindowState = _pendingWindowState;
                }

                tsmiCompressImage.Checked = formData.FormEdit.IsCompressImage;
                // The handler is called directly with null arguments, so the controls that depend
                // on auto-code follow the restored check state even when it did not change.
                bsaAutoCode.Checked = formData.FormEdit.AutoCode ? Krypton.Toolkit.ButtonCheckState.Checked : Krypton.Toolkit.ButtonCheckState.Unchecked;
                chbAutoCode_CheckedChanged(null, null);

                kcmiPreview.Checked = formData.FormEdit.LabelPrint;

                // Saved tabs are restored only for an existing good and only when no _redirect is
                // set. The flags are checked in order, so when several are set the last true one
                // decides the page.
                if (good.ID != 0 && string.IsNullOrWhiteSpace(_redirect))
                {
                    if (formData.FormEdit.IsSummaryTab)
                    {
                        knMain.SelectedPage = kpSummary;
                    }
                    if (formData.FormEdit.IsMainTab)
                    {
                        knMain.SelectedPage = kpMain;
                        knCommon.SelectedPage = kpCommon;
                    }
                    if (formData.FormEdit.IsBarcodesTab)
                    {
                        knMain.SelectedPage = kpMain;
                        knCommon.SelectedPage = kpBarcodes;
                    }
                    if (formData.FormEdit.IsPricesTab)
                    {
                        knMain.SelectedPage = kpMain;
                        knCommon.SelectedPage = kpPrices;
                    }
                    if (formData.FormEdit.IsPropertiesTab)
                    {
                        knMain.SelectedPage = kpMain;
                        knCommon.SelectedPage = kpProperties;
                    }
                }

                RecipeDataGridColumn = formData.FormEdit.GridHeaderMenu;

                favoriteComponents = formData.FormEdit.FavoriteComponents;
                // The favorites page is visible only when the saved list has items; a null list
                // hides it. The favorites check runs last, so it overrides any tab chosen above.
                kpFavorites.Visible = favoriteComponents?.Count > 0;
                if (favoriteComponents?.Count > 0 && formData.FormEdit.IsFavoriteTab)
                {
                    knMain.SelectedPage = kpMain;
                    knCommon.SelectedPage = kpFavorites;
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and the form keeps the settings applied before the
                // exception.
                AppLogs.MessageLog(e, "Method [FGoodsEdit.Deserializing]");
            }
        }

        /// <summary>
        /// Событие очищения изображения
        /// </summary>
        private void RemoveImage()
        {
            try
            {
                // With an empty picture box there is nothing to remove, and no confirmation is
                // shown.
                if (pbImage.Image == null)
                {
                    return;
                }

                if (MessageBox.Show(Lang.ВыДействительноХотитеУдалитьДанноеИзображение, Lang.Внимание,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // On the attributes page the image belongs to the current attribute.
                if (knMain.SelectedPage == kpAttributes)
                {
                    if (bsAttributes.Current == null)
                    {
                        return;
                    }
                    GoodAttribute_v3 attr = (GoodAttribute_v3)bsAttributes.Current;
                    // The store is asked to remove the image only when both the attribute and the
                    // good are saved (ID > 0). A false result leaves everything unchanged. Unsaved
                    // attributes are cleared only in memory.
                    if (attr.ID > 0 && good.ID > 0 && good.RemoveImage(attr.ID) == false)
                    {
                        return;
                    }
                    attr.ImageData = null;
                    pbImage.Image = null;
                }
                else
                {
                    // Outside the attributes page, RemoveImage(0) is called, and the picture and
                    // good.ImageData are cleared only when it reports success.
                    if (good.RemoveImage(0))
                    {
                        pbImage.Image = null;
                        good.ImageData = null;
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e);
            }
        }

        private void cmsAdvanced_Opening(object sender, CancelEventArgs e)
        {
            // Every optional item is hidden and the two apply texts are reset each time, so
            // nothing carries over from the previous opening.
            tsmiLine.Visible = false;
            tsmiBarcodeWeight.Visible = false;
            tsmiDefaultEAN13.Visible = false;
            tsmiPasteImageBuffer.Visible = false;
            tsmiCompressImage.Visible = false;
            tsmiRemoveImage.Visible = false;
            tsmiChangeColorButton.Visible = false;
            tsmiChangeFontButton.Visible = false;
            tsmiApplyForGroups.Visible = false;
            tsmiApplyForAllGoods.Visible = false;
            tsmiApplyForGroups.Text = Lang.ПрименитьДляТоваровИзГруппы;
            tsmiApplyForAllGoods.Text = Lang.ПрименитьДляВсехТоваров;

            // SourceControl is null when the menu is shown in code rather than by right-clicking a
            // control. In that case only a Tag of "bsaBarcodeDown" produces items (the barcode
            // ones).
            if (cmsAdvanced.SourceControl == null)
            {
                if (cmsAdvanced.Tag != null && cmsAdvanced.Tag.ToString() == "bsaBarcodeDown")
                {
                    ShowBarcodeGenerateMenuItems();
                }
                return;
            }

            #region Применить для группы и товаров
            //Групповое изменение
            if (cmsAdvanced.SourceControl.Parent?.Parent != null)
            {
                if (cmsAdvanced.SourceControl.Parent?.Parent is Krypton.Toolkit.KryptonComboBox)
                {
                    cmsAdvanced.Tag = cmsAdvanced.SourceControl.Parent?.Parent.Name;
                    switch (cmsAdvanced.SourceControl.Parent?.Parent.Name)
                    {
                        case "kcbOrganization":
                        case "kcbTypesGoodsFP":
                        case "kcbTaxSystem":
                        case "kcbVatGroups":
                        case "kcbStatus":
                        case "kcbMeasureMain":
                        case "kcbMeasureAdv":
                        case "kcbMarkProductionType":
                            tsmiApplyForGroups.Visible = Configuration_v2.GetBool(
                                nameof(CurrentSettingNames_v2.MassChangeDictionaries),
                                true);
                            tsmiApplyForAllGoods.Visible = Configuration_v2.GetBool(
                                nameof(CurrentSettingNames_v2.MassChangeDictionaries),
                                true);
                            return;
                    }
                }
            }

            // The ratio box is recognised whether the click came from the box itself or from an
            // inner control whose parent is that KryptonTextBox.
            if (cmsAdvanced.SourceControl.Name == "ktbRatio" ||
                (cmsAdvanced.SourceControl.Parent as Krypton.Toolkit.KryptonTextBox)?.Name == "ktbRatio")
            {
                cmsAdvanced.Tag = "ktbRatio";
                tsmiApplyForGroups.Visible = Configuration_v2.GetBool(
                    nameof(CurrentSettingNames_v2.MassChangeDictionaries),
                    true);
                tsmiApplyForAllGoods.Visible = Configuration_v2.GetBool(
                    nameof(CurrentSettingNames_v2.MassChangeDictionaries),
                    true);
                return;
            }

            // The source control's name becomes the key that UpdateDataGoods_Click switches on.
            cmsAdvanced.Tag = cmsAdvanced.SourceControl.Name;
            // The preview button always gets the apply items, whatever the mass-change setting,
            // together with the color and font items.
            if (cmsAdvanced.SourceControl is Button &&
                cmsAdvanced.SourceControl == btnPreviewGoodButton)
            {
                tsmiApplyForGroups.Visible = true;
                tsmiApplyForAllGoods.Visible = true;
                tsmiChangeColorButton.Visible = true;
                tsmiChangeFontButton.Visible = true;
                tsmiLine.Visible = true;
            }
            else if (cmsAdvanced.SourceControl.Name.Equals("bsaPreparingWeight"))
            {
                tsmiApplyForGroups.Visible = Configuration_v2.GetBool(
                    nameof(CurrentSettingNames_v2.MassChangeDictionaries),
                    true);
                tsmiApplyForAllGoods.Visible = Configuration_v2.GetBool(
                    nameof(CurrentSettingNames_v2.MassChangeDictionaries),
                    true);
                tsmiLine.Visible = true;
                tsmiApplyForGroups.Text = Lang.ВесовойШКДляТоваровИзГруппы;
                tsmiApplyForAllGoods.Text = Lang.ВесовойШКДляВсехТоваров;
            }
            #endregion

            #region Изображения
            else if (cmsAdvanced.SourceControl is Krypton.Toolkit.KryptonButton &&
                cmsAdvanced.SourceControl == kbPhoto)
            {
                tsmiCompressImage.Visible = true;
            }
            else if (cmsAdvanced.SourceControl is PictureBox &&
                cmsAdvanced.SourceControl == pbImage)
            {
                tsmiPasteImageBuffer.Visible = true;
                tsmiRemoveImage.Visible = true;
            }
            else if (cmsAdvanced.SourceControl is CheckBox)
            {
                switch (cmsAdvanced.SourceControl.Name)
                {
                    case "chbAskAge":
                    case "chbWeight":
                        tsmiApplyForGroups.Visible = Configuration_v2.GetBool(
                            nameof(CurrentSettingNames_v2.MassChangeDictionaries),
                            true);
                        tsmiApplyForAllGoods.Visible = Configuration_v2.GetBool(
                            nameof(CurrentSettingNames_v2.MassChangeDictionaries),
                            true);
                        break;
                }
            }
            #endregion
            else
            {
                // Any other source control gets the barcode-generation items.
                ShowBarcodeGenerateMenuItems();
            }
        }

        /// <summary>
        /// Отображение меню генерации ШК
        /// </summary>
        private void ShowBarcodeGenerateMenuItems()
        {
            // Shows the weight-barcode and EAN-13 items and the apply items (subject to the
            // mass-change setting), and relabels the apply items for weight barcodes.
            tsmiBarcodeWeight.Visible = true;
            tsmiDefaultEAN13.Visible = true;
            tsmiApplyForGroups.Visible = Configuration_v2.GetBool(
                nameof(CurrentSettingNames_v2.MassChangeDictionaries),
                true);
            tsmiApplyForAllGoods.Visible = Configuration_v2.GetBool(
                nameof(CurrentSettingNames_v2.MassChangeDictionaries),
                true);
            tsmiLine.Visible = true;
            tsmiApplyForGroups.Text = Lang.ВесовойШКДляТоваровИзГруппы;
            tsmiApplyForAllGoods.Text = Lang.ВесовойШКДляВсехТоваров;
        }

        /// <summary>
        /// Событие для выбора типового результата негатива расчета по законодательству
        /// </summary>
        private void cmsProperties_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items without a Tag are ignored. Otherwise the Tag text is written into the Value
            // column of the current property row, and EndEdit commits it to the bound data.
            if (e.ClickedItem.Tag == null)
            {
                return;
            }
            ((DataRowView)(bsProperties.Current))["Value"] = e.ClickedItem.Tag.ToString();
            bsProperties.EndEdit();
        }

        /// <summary>
        /// Событие поиска по фильтру для настроек номенклатуры
        /// </summary>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            TextBoxSearch();
        }

        public void FilterBuilder(string searchText)
        {
            try
            {
                // The text is a DataColumn filter expression. An invalid expression throws, and
                // the exception is logged instead of propagating.
                bsAttributes.Filter = searchText;
                return;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [FGoodsEdit.FilterBuilder]");
            }
        }

        private void TextBoxSearch()
        {
            // Blank search text produces an empty filter, which shows all attribute rows.
            string textBoxSearch = "";
            if (string.IsNullOrWhiteSpace(ktbSearch.Text))
            {
                this.FilterBuilder(textBoxSearch);
                return;
            }

            // Single quotes are doubled so the text stays inside the quoted string literal of the
            // filter expression.
            string searchValues = ktbSearch.Text.Replace("'", "''");

            // Every grid column except ID, GoodID and TypeID is added as an OR term, converted to
            // string so numeric columns match too. For example, "ab" over Name and Value gives
            // "Convert([Name], System.String) LIKE '%ab%' OR Convert([Value], System.String) LIKE
            // '%ab%'".
            foreach (DataGridViewColumn col in this.dgvAttributes.Columns)
            {
                string name = col.DataPropertyName;
                if (name == "ID")
                {
                    continue;
                }
                if (name == "GoodID")
                {
                    continue;
                }
                if (name == "TypeID")
                {
                    continue;
                }

                if (string.IsNullOrWhiteSpace(textBoxSearch))
                {
                    textBoxSearch = string.Format("Convert([{0}], System.String) LIKE '%{1}%'",
                        col.DataPropertyName, searchValues);
                }
                else
                {
                    textBoxSearch = string.Format("{0} OR Convert([{1}], System.String) LIKE '%{2}%'",
                        textBoxSearch, col.DataPropertyName, searchValues);
                }
            }
            this.FilterBuilder(textBoxSearch);
        }

        private void btnClearSearch_Click(object sender, EventArgs e)
        {
            // The search box is emptied and the filter is rebuilt, which shows all rows again.
            ktbSearch.Clear();
            TextBoxSearch();
        }
        #region Events

        /// <summary>
        /// Внутренний метод для сохранения фотографии из буфера обмена
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Scans the installed image decoders for the one whose FormatID equals the format's
            // GUID, and returns null when none matches.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Событие очищения изображения
        /// </summary>
        private void tsmiRemoveImage_Click(object sender, EventArgs e)
        {
            RemoveImage();
        }

        /// <summary>
        /// Событие массового обновления данных для групп номенклатуры
        /// </summary>
        private void UpdateDataGoods_Click(object sender, EventArgs e)
        {
            // The change is written to the database immediately, so the user must confirm it
            // first.
            if (MessageBox.Show(Lang.ДанноеИзменениеБудетПримененоСразуЖеЖелаетеПродолжить, Lang.Внимание,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // id stays 0 for the all-goods items and becomes the current good's group id for
            // either group item. It is passed as the last argument of every update call below.
            int id = 0;
            string fieldTag = string.Empty;
            string fieldValue = string.Empty;
            if ((sender as ToolStripMenuItem).Name == "tsmiApplyForGroups" ||
                (sender as ToolStripMenuItem).Name == "tsmiApplyForGroups2")
            {
                id = good.GroupID;
            }
            // From the properties grid, the current row's value is always stored as the HPP
            // property type, whichever row is selected.
            if (((sender as ToolStripMenuItem).Owner as ContextMenuStrip).Name == "cmsProperties")
            {
                GoodProperty_v3.AddUpdate(0, dgvProperties["colValueProperty", dgvProperties.CurrentCell.RowIndex].Value.ToString(),
                    (int)EPropertyType.HPP, id);
                fieldTag = dgvProperties["colTypePropertyName", dgvProperties.CurrentCell.RowIndex].Value.ToString();
                fieldValue = dgvProperties["colValueProperty", dgvProperties.CurrentCell.RowIndex].Value.ToString();
            }
            else
            {
                // A menu opened in code supports only the main-barcode update. Its Tag is cleared
                // afterwards, so a later opening in code does not repeat it.
                if (cmsAdvanced.SourceControl == null)
                {
                    if (cmsAdvanced.Tag != null && cmsAdvanced.Tag.ToString() == "bsaBarcodeDown")
                    {
                        good.UpdateBarcodeMain(id);
                        fieldTag = kgbBarcodeMain.Values.Heading;
                        fieldValue = $"{CurrentSettings_v2.PrefixWeightMain}XXXXXww.wwwc";
                        cmsAdvanced.Tag = null;
                    }
                    else
                    {
                        AppLogs.ShowInfo(Lang.ДляДанногоЗначенияНеПредусмотренноМассовоеИзменение);
                        return;
                    }
                }
                else
                {
                    // Without a stored control name there is nothing to update, and the method
                    // returns without a message.
                    if (string.IsNullOrWhiteSpace(cmsAdvanced.Tag?.ToString()))
                    {
                        return;
                    }
                    // The key is the control name stored by cmsAdvanced_Opening; each case writes
                    // one field and fills the texts for the message and the log.
                    switch (cmsAdvanced.Tag.ToString())
                    {
                        case "chbAskAge":
                            if (cmsAdvanced.SourceControl is CheckBox)
                            {
                                GoodProperty_v3.AddUpdate(0,
                                    (cmsAdvanced.SourceControl as CheckBox).Checked.ToString(),
                                    (int)EPropertyType.AskAge, id);
                                fieldTag = cmsAdvanced.SourceControl.Text;
                                fieldValue = (cmsAdvanced.SourceControl as CheckBox).Checked.ToString();
                            }
                            break;
                        case "chbWeight":
                            if (cmsAdvanced.SourceControl is CheckBox)
                            {
                                good.UpdateValue("IsWeight",
                                    (cmsAdvanced.SourceControl as CheckBox).Checked, id);
                                fieldTag = cmsAdvanced.SourceControl.Text;
                                fieldValue = (cmsAdvanced.SourceControl as CheckBox).Checked.ToString();
                            }
                            break;
                        case "kcbStatus":
                            {
                                good.UpdateStatus(id);
                                fieldTag = kgbStatus.Values.Heading;
                                fieldValue = kcbStatus.Text;
                                break;
                            }
                        case "kcbVatGroups":
                            {
                                // SelectedValue is cast directly to int, so the VAT combo must
                                // have a selected item.
                                good.UpdateVatGroup((int)kcbVatGroups.SelectedValue, id);
                                fieldTag = kgbVatGroups.Values.Heading;
                                fieldValue = kcbVatGroups.Text;
                                break;
                            }
                        case "kcbTaxSystem":
                            {
                                GoodProperty_v3.AddUpdate(0, kcbTaxSystem.SelectedValue.ToString(), 
                                    (int)EPropertyType.TaxSystem, id);
                                fieldTag = kgbTaxSystem.Values.Heading;
                                fieldValue = kcbTaxSystem.Text;
                                break;
                            }
                        case "kcbTypesGoodsFP":
                            {
                                GoodProperty_v3.AddUpdate(0, kcbTypesGoodsFP.SelectedValue.ToString(), 
                                    (int)EPropertyType.GoodFPID, id);
                                fieldTag = kgbTypesGoodsFP.Values.Heading;
                                fieldValue = kcbTypesGoodsFP.Text;
                                break;
                            }
                        case "kcbOrganization":
                            {
                                GoodProperty_v3.AddUpdate(0, kcbOrganization.SelectedValue.ToString(),
                                    (int)EPropertyType.Organization, id);
                                fieldTag = kgbOrganization.Values.Heading;
                                fieldValue = kcbOrganization.Text;
                                break;
                            }
                        case "kcbMeasureMain":
                            {
                                good.UpdateMeasure(kcbMeasureMain.Text, id);
                                fieldTag = kgbMeasureMain.Values.Heading;
                                fieldValue = kcbMeasureMain.Text;
                                break;
                            }
                        case "ktbRatio":
                            {
                                // The ratio text is parsed with ConvertString.ToDecimal before it
                                // is applied.
                                good.UpdateRatio(ConvertString.ToDecimal(ktbRatio.Text), id);
                                fieldTag = kgbRatio.Values.Heading;
                                fieldValue = ktbRatio.Text;
                                break;
                            }
                        case "kcbMarkProductionType":
                            {
                                GoodProperty_v3.AddUpdate(0, kcbMarkProductionType.SelectedValue.ToString(),
                                    (int)EPropertyType.MarkProductionType, id);
                                fieldTag = kgbMarkProductionType.Values.Heading;
                                fieldValue = kcbMarkProductionType.Text;
                                break;
                            }
                        case "kcbMeasureAdv":
                            {
                                // The extra true argument makes this the additional-measure update
                                // instead of the main one.
                                good.UpdateMeasure(kcbMeasureAdv.Text, id, true);
                                fieldTag = kgbMeasureAdv.Values.Heading;
                                fieldValue = kcbMeasureAdv.Text;
                                break;
                            }
                        case "btnPreviewGoodButton":
                            {
                                // The font is stored as FontConverter text and both colors as ARGB
                                // integers written as text; for example, opaque white is stored as
                                // "-1".
                                FontConverter MyFontConverter = new FontConverter();
                                GoodProperty_v3.AddUpdate(0, MyFontConverter.ConvertToString(btnPreviewGoodButton.Font),
                                    (int)EPropertyType.ButtonFont, id);
                                GoodProperty_v3.AddUpdate(0, btnPreviewGoodButton.BackColor.ToArgb().ToString(),
                                    (int)EPropertyType.ButtonColor, id);
                                GoodProperty_v3.AddUpdate(0, btnPreviewGoodButton.ForeColor.ToArgb().ToString(),
                                    (int)EPropertyType.ButtonFontColor, id);
                                fieldTag = Lang.ВнешнийВидКнопкиВФронте;
                                fieldValue = $"{Lang.Шрифт}: {MyFontConverter.ConvertToString(btnPreviewGoodButton.Font)} {Lang.Цвет}: {btnPreviewGoodButton.BackColor.ToArgb()}";
                                break;
                            }
                        // All three barcode controls lead to the same main-barcode update. The
                        // logged value is a mask made of the weight prefix and a fixed pattern.
                        case "bsaPreparingBarcode":
                        case "bsaPreparingWeight":
                        case "bsaBarcodeDown":
                            {
                                good.UpdateBarcodeMain(id);
                                fieldTag = kgbBarcodeMain.Values.Heading;
                                fieldValue = $"{CurrentSettings_v2.PrefixWeightMain}XXXXXww.wwwc";
                                break;
                            }
                    }
                }
            }
            // The user is told to reopen the dictionary to see the change, and the change is
            // logged as a warning with its field and value.
            AppLogs.ShowInfo(Lang.МассовоеИзменениеДляВыполненоДляОтображенияИзмененийТребуетсяОбязательноПерезапуститьСправочник,
                fieldTag);
            ApplicationLog.AddWarning(Lang.ПользовательИзменилДляВсехТоваров,
                fieldTag, fieldValue);
        }

        /// <summary>
        /// Событие для изменения цвета в быстрой кнопке
        /// </summary>
        private void tsmiChangeColorButton_Click(object sender, EventArgs e)
        {
            // Only the preview button changes here. Its BackColor is what the mass change for
            // btnPreviewGoodButton later stores.
            if (cdGoodButton.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            btnPreviewGoodButton.BackColor = cdGoodButton.Color;
        }

        /// <summary>
        /// Событие для изменения шрифта в быстрой кнопке
        /// </summary>
        private void tsmiChangeFontButton_Click(object sender, EventArgs e)
        {
            // The dialog starts from the good's stored font and color, not from the current
            // preview, so each edit begins from the saved values.
            fdGoodButton.Font = good.Property.ButtonFont;
            fdGoodButton.Color = good.Property.ButtonFontColor;
            if (fdGoodButton.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            btnPreviewGoodButton.ForeColor = fdGoodButton.Color;
            btnPreviewGoodButton.Font = fdGoodButton.Font;
        }

        /// <summary>
        /// Событие действия нажатия предварительного просмотра на на общем изображения для БФ
        /// </summary>
        private void btnPreviewGoodButton_Click(object sender, EventArgs e)
        {
            // Each click toggles the background between the picture box's current image,
            // stretched, and no image.
            btnPreviewGoodButton.BackgroundImageLayout = ImageLayout.Stretch;
            btnPreviewGoodButton.BackgroundImage = btnPreviewGoodButton.BackgroundImage == null ? pbImage.Image : null;
            UpdatePreviewGoodButtonText();
        }

        private void ktbButtonName_TextChanged(object sender, EventArgs e)
        {
            // The shared text handler runs first, and then the preview caption is refreshed.
            TextBox_TextChanged(sender, e);
            UpdatePreviewGoodButtonText();
        }

        private void ktbDisplayName_TextChanged(object sender, EventArgs e)
        {
            TextBox_TextChanged(sender, e);
            UpdatePreviewGoodButtonText();
        }

        private void UpdatePreviewGoodButtonText()
        {
            // The button name is used when it is not blank; otherwise the display name is shown.
            btnPreviewGoodButton.Text = string.IsNullOrWhiteSpace(ktbButtonName.Text) ?
                ktbDisplayName.Text : ktbButtonName.Text;
        }
        #endregion
        #region ToolStripButton

        /// <summary>
        /// Сохранение без выхода из формы для редактирования номенклатуры
        /// </summary>
        private void tsbSaveApply_Click(object sender, EventArgs e)
        {
            // Save(true) saves and keeps the form open.
            Save(true);
        }

        /// <summary>
        /// Событие отображает все количество рецептур с сформулированными остатками
        /// </summary>
        private void tsbQuantityObjects_Click(object sender, EventArgs e)
        {
            OpenQuantityObjects();
        }

        #endregion

        /// <summary>
        /// Событие для отображения свойств визуализации коллонок в DataGridView
        /// </summary>
        private void dgvRecipe_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right-click on a column header opens the column menu, at the mouse position.
            if (e.Button == MouseButtons.Right)
            {
                cmsVisibleColumnDataGridView.Show(Control.MousePosition);
            }
        }

        private void cmsVisibleColumnDataGridView_Opening(object sender, CancelEventArgs e)
        {
            // Every item must be a ToolStripMenuItem whose Name equals a dgvRecipe column name.
            // Its check mark mirrors that column's visibility.
            foreach (ToolStripMenuItem item in cmsVisibleColumnDataGridView.Items)
            {
                item.Checked = dgvRecipe.Columns[item.Name].Visible;
            }
        }

        private void cmsVisibleColumnDataGridView_Click(object sender, EventArgs e)
        {
            // Each click flips the visibility of the column named by the clicked item.
            if (dgvRecipe.Columns[(sender as ToolStripMenuItem).Name].Visible == false)
            {
                dgvRecipe.Columns[(sender as ToolStripMenuItem).Name].Visible = true;
            }
            else
            {
                dgvRecipe.Columns[(sender as ToolStripMenuItem).Name].Visible = false;
            }
        }

        private void dgvRecipe_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on colOpen data rows count (the header row has index -1), and a
            // read-only grid ignores them.
            if (dgvRecipe.Columns["colOpen"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (dgvRecipe.ReadOnly == true)
                {
                    return;
                }
                OpenDictionaryGoods();
            }
        }

        /// <summary>
        /// Opens the goods dictionary with the current analog preselected, and returns true only
        /// when the chosen good was written into the current analog row.
        /// </summary>
        private bool OpenDictionaryGoodsAnalogs()
        {
            GoodAnalog model = (GoodAnalog)bsAnalogs.Current;

            using (FDictionary dicEdit = new FDictionary(string.Empty, string.Empty, false)
            {
                TypeData = (int)ECodeDataType.Goods,
                TypeChange = (int)TypesChanges.multiply,
                selectedRecordId = model == null ? 0 : model.AnalogID
            })
            {
                if (dicEdit.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                // Cancelling the dialog or confirming with no selection leaves the row unchanged.
                if (dicEdit.selectedItems == null || dicEdit.selectedItems.Count == 0)
                {
                    return false;
                }
                // Only the first selected good is used. Choosing the current good itself, or a
                // good that is already an analog, is rejected with a warning.
                Good_v3 analog = (Good_v3)dicEdit.selectedItems[0];
                if (analog.ID == good.ID)
                {
                    AppLogs.MessageLog(Lang.АналогомНеМожетБытьТекущийТовар, ELogStatus.Warning, true);
                    return false;
                }
                if (good.Analogs.FirstOrDefault(a => a.AnalogID == analog.ID) != null)
                {
                    AppLogs.MessageLog(Lang.ВыбранныйТоварУжеЯвляетсяАналогомДляТекущегоТовара, ELogStatus.Warning, true);
                    return false;
                }
                // Without a current analog row there is nothing to write to, so the selection is
                // discarded after the checks.
                if (model == null)
                {
                    return false;
                }
                model.AnalogID = analog.ID;
                // Under Mono the grid's reset below cancels the row still being added, or leaves it blank:
                // the row is committed and left first.
                bsAnalogs.EndEdit();
                dgvAnalogs.CurrentCell = null;
                // ResetBindings(false) redraws the rows with the new value; false tells the grid
                // that the list's schema did not change.
                bsAnalogs.ResetBindings(false);
                return true;
            }
        }
    }
}
