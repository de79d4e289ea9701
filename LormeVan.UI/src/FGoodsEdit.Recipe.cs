/*
 * Handles the recipe, modifier and attribute grids of the goods editor, plus printing, saving,
 * file and image attachment. Picking goods goes through FDictionary: OpenDictionaryGoods and
 * OpenDictionaryGoodsModifiers write the chosen goods into the current row of bsRecipe or
 * bsModifiers and add rows for any further picks. A single recipe-type pick is sent to a task
 * dialog, whose button handler either nests that recipe or copies its ingredients. AddComponent
 * writes each picked good into the current recipe row after checking for self-reference, good type
 * and duplicates. ProcessCmdKey intercepts Enter in the recipe grid, moves through cells with
 * NextColumn and opens the dictionary when it cannot move on. KeyPress filters keep numeric cells
 * to digits and a single decimal separator.
 */
using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Imaging;

namespace LormeVan.UI
{
    using BusinesLogic;
    using UI.Components;
    using Ookii.Dialogs.WinForms;

    public partial class FGoodsEdit : ThemeForm
    {
        /// <summary>
        /// Fills the modifier grid from a multi-select goods dictionary. It returns false on
        /// cancel, on an empty selection, or when the current good itself is picked. A picked good
        /// that is already a modifier is reported and skipped, and the loop goes on.
        /// </summary>
        private bool OpenDictionaryGoodsModifiers()
        {
            var modifier = (GoodModifier)bsModifiers.Current;
            using (FDictionary fm = new FDictionary(string.Empty, string.Empty))
            {
                fm.TypeData = (int)ECodeDataType.Goods;//Товары
                fm.TypeChange = (int)TypesChanges.multiply;//Выбор записи для добавления
                // Preselects the modifier of the current row in the dictionary, or nothing (0)
                // when no row is current.
                fm.selectedRecordId = modifier == null ? 0 : modifier.ModifierID;
                if (fm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                if (fm.selectedItems == null || fm.selectedItems.Count == 0)
                {
                    return false;
                }

                foreach (var item in fm.selectedItems)
                {
                    // Rejecting the good itself ends the method at once, but items earlier in the
                    // selection have already been written to rows by then.
                    if (item.ID == good.ID)
                    {
                        AppLogs.MessageLog(Lang.МодификаторомНеМожетБытьТекущийТовар, ELogStatus.Critical, true);
                        return false;
                    }

                    // Checks against good.Modifiers, so it also catches goods added earlier in
                    // this same loop once their rows are in that collection.
                    var duplicate = good.Modifiers.FirstOrDefault(a => a.ModifierID == item.ID);
                    if(duplicate != null)
                    {
                        AppLogs.MessageLog(string.Format(Lang.ВыбранныйТоварУжеЯвляетсяМодификаторомДляТекущегоТовара, duplicate.DisplayName), ELogStatus.Critical, true);
                    }
                    else if (modifier.ModifierID == 0)
                    {
                        // An empty current row is filled in place; after that, each further pick
                        // gets a new row from AddNew, which becomes the target. For example, with
                        // an empty current row and picks A, B, C: A fills that row, and B and C
                        // each get a new row.
                        modifier.ModifierID = item.ID;
                    }
                    else
                    {
                        modifier = (GoodModifier)bsModifiers.AddNew();
                        modifier.ModifierID = item.ID;
                    }
                }

                // Under Mono the grid's reset below cancels the row still being added, or leaves it blank:
                // the row is committed and left first.
                bsModifiers.EndEdit();
                dgvModifiers.CurrentCell = null;
                bsModifiers.ResetBindings(false);

                // Returns true even when every pick was skipped as a duplicate.
                return true;
            }
        }

        /// <summary>
        /// Asks how a recipe-type good chosen in OpenDictionaryGoods should be used. ShowDialog's
        /// result is ignored; the work happens in Ooki_ButtonClicked, which reads selectedRecipe.
        /// </summary>
        private void MessageOpenForRecipe()
        {
            using (TaskDialog dialog = new TaskDialog
            {
                MainIcon = TaskDialogIcon.Information,
                WindowTitle = "Выбор действия",
                MainInstruction = "Выбран товар-рецепт",
                Content = "Выберите, как вы хотите использовать выбранный рецепт.",
                ButtonStyle = TaskDialogButtonStyle.CommandLinks,
            })
            {
                TaskDialogButton addRecipe = new TaskDialogButton(Lang.ДобавитьРецепт) { CommandLinkNote = "Выбранный рецепт будет добавлен вложенным в текущий." };
                TaskDialogButton copyIngredients = new TaskDialogButton(Lang.КопироватьИнгредиенты) { CommandLinkNote = "Ингредиенты выбранного рецепта будет скопированы в текущий рецепт." };
                TaskDialogButton cancel = new TaskDialogButton("Отмена") { CommandLinkNote = "Ничего не делать." };
                // The handler tells the buttons apart by their text, so these captions must stay
                // equal to the Lang strings it compares against; the cancel button matches neither
                // branch and does nothing.
                dialog.ButtonClicked += Ooki_ButtonClicked;
                dialog.Buttons.Add(addRecipe);
                dialog.Buttons.Add(copyIngredients);
                dialog.Buttons.Add(cancel);
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs while the task dialog is open and relies on selectedRecipe, which
        /// OpenDictionaryGoods sets before showing the dialog.
        /// </summary>
        private void Ooki_ButtonClicked(object sender, TaskDialogItemClickedEventArgs e)
        {
            if (e.Item.Text.Equals(Lang.ДобавитьРецепт))
            {
                // Nests the whole recipe as one component with quantity 1 in the current recipe
                // row. AddComponent accepts recipe-type goods, and its self and duplicate checks
                // still apply.
                AddComponent(selectedRecipe, 1m, true);
                bsRecipe.ResetBindings(false);
            }
            else if (e.Item.Text.Equals(Lang.КопироватьИнгредиенты))
            {
                // Takes the rows of TeltaRexData.Recipes whose ID equals the chosen good's ID and
                // drops components the current good already has. If nothing is left, no row is
                // touched.
                List<Recipe> recipe = TeltaRexData.Recipes.Where(r => r.ID == selectedRecipe.ID && !good.Components.Any(c => c.ComponentID == r.ComponentID)).ToList();
                if (recipe.Count == 0)
                {
                    AppLogs.ShowInfo("Все ингредиенты из товара уже участвуют в текущем рецепте.");
                    return;
                }
                // The first copied ingredient fills the row the user was on. Each later one first
                // gets a new row, made current, because AddComponent always writes into
                // bsRecipe.Current. Three ingredients give the current row plus two new rows.
                bool isFirstComponent = true;

                foreach (var component in recipe)
                {
                    if (!isFirstComponent)
                    {
                        bsRecipe.Position = bsRecipe.IndexOf(bsRecipe.AddNew());
                    }

                    // Loads the full good so that AddComponent can check its type and copy its
                    // PriceIn; the quantity is taken from the source recipe row.
                    Good_v3 goodComponent = Good_v3.Get(component.ComponentID);

                    AddComponent(goodComponent, component.Quantity, false);
                    isFirstComponent = false;
                }

                bsRecipe.ResetBindings(false);
            }
        }

        /// <summary>
        /// Picks components for the current recipe row. It returns false when nothing was added, so
        /// ProcessCmdKey swallows the Enter key, and true when a selection was handled.
        /// </summary>
        private bool OpenDictionaryGoods()
        {
            Recipe recipe = (Recipe)bsRecipe.Current;
            using (FDictionary fm = new FDictionary(string.Empty, string.Empty))
            {
                fm.TypeData = (int)ECodeDataType.Goods;//Товары
                fm.TypeChange = (int)TypesChanges.multiply;//Выбор записи для добавления
                // Preselects the component of the current row, or nothing (0) when no row is
                // current.
                fm.selectedRecordId = recipe == null ? 0 : recipe.ComponentID;
                if (fm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                if (fm.selectedItems == null || fm.selectedItems.Count == 0)
                {
                    return false;
                }

                // Выбор товара для одной строки
                if (fm.selectedItems.Count == 1)
                {
                    selectedRecipe = (Good_v3)fm.selectedItems[0];
                    // Only a single pick is routed to the recipe dialog. In a multi-pick,
                    // recipe-type goods go straight to AddComponent as nested components.
                    if (selectedRecipe.TypeID == (int)EGoodType.Recipe)// тип товара рецепт
                    {
                        MessageOpenForRecipe();
                        // Returns false even when the dialog added rows; the grid is already
                        // refreshed by the dialog's button handler.
                        return false;
                    }
                    if (good.Components.Any(r => r.ComponentID == selectedRecipe.ID))
                    {
                        AppLogs.ShowInfo(Lang.ВыбранныйТоварУжеУчаствуетВТекущемРецепте);
                        return false;
                    }
                    AddComponent(selectedRecipe, 1);
                    bsRecipe.ResetBindings(false);
                    return true;
                }

                // Выбор нескольких товаров
                bool isFirstComponent = true;
                // Drops goods that are already components before anything is written. For example,
                // picking A, B and C when B is already in the recipe adds only A and C.
                List<IDictionary_v2> recipeGroup = fm.selectedItems.Where(s => !good.Components.Any(c => c.ComponentID == s.ID)).ToList();

                if (recipeGroup.Count == 0)
                {
                    AppLogs.ShowInfo("Выбранные товары уже участвуют в рецепте.");
                    // Returns true here, unlike the single-pick duplicate case, so ProcessCmdKey
                    // goes on to move the cursor.
                    return true;
                }

                foreach (var component in recipeGroup)
                {
                    if (!isFirstComponent)
                    {
                        bsRecipe.Position = bsRecipe.IndexOf(bsRecipe.AddNew());
                    }

                    // isMessage false passes false to AppLogs.MessageLog for any rejection inside
                    // the batch.
                    AddComponent((Good_v3)component, 1, false);
                    isFirstComponent = false;
                }

                bsRecipe.ResetBindings(false);
            }

            return true;
        }

        /// <summary>
        /// Writes a good into the current bsRecipe row, so the caller must first make the target
        /// row current. A good is rejected when it is the edited good itself, when its type is
        /// neither GoodBase nor Recipe, or when it is already among good.Components.
        /// </summary>
        private void AddComponent(Good_v3 component, decimal quantity = 1, bool isMessage = true)
        {
            Recipe recipe = (Recipe)bsRecipe.Current;

            if (component.ID == good.ID)
            {
                AppLogs.MessageLog(Lang.ИнгредиентомНеМожетСлужитьТекущийРецепт, ELogStatus.Critical, isMessage);
                return;
            }
            if (component.TypeID != (int)EGoodType.GoodBase && component.TypeID != (int)EGoodType.Recipe)
            {
                AppLogs.MessageLog(Lang.ВРецептеМожетУчаствоватьТолькоСтандартныйТовар, ELogStatus.Critical, isMessage);
                return;
            }
            if (good.Components.Any(r => r.ComponentID == component.ID))
            {
                AppLogs.MessageLog(Lang.ВыбранныйТоварУжеУчаствуетВТекущемРецепте, ELogStatus.Critical, isMessage);
                return;
            }

            // Если выбретается другой компанент записи пересоздадим по новой.
            recipe.ID = recipe.ComponentID == component.ID ? recipe.ID : 0;
            // PriceIn is copied once, at pick time; later price changes on the component are not
            // reflected in this row.
            recipe.ComponentID = component.ID;
            recipe.Quantity = quantity;
            recipe.PriceIn = component.PriceIn;
        }

        /// <summary>
        /// Handles Enter only when the editable recipe grid has focus and a current cell; every
        /// other key or state goes to default processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (!dgvRecipe.ContainsFocus)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                if (dgvRecipe.ReadOnly)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                if (dgvRecipe.CurrentCell == null)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                if (keyData != Keys.Return)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                // NextColumn returns false in two cases: on an empty component-name cell, or at
                // the last editable column of the last row. Only those cases open the dictionary;
                // Enter elsewhere just moves the cursor.
                if (NextColumn())
                {
                    return true;
                }

                if (!OpenDictionaryGoods())
                {
                    // A cancelled or rejected pick consumes the key, so the cursor stays on the
                    // cell.
                    return true;
                }

                // After a successful pick the cursor moves on, normally from the name cell to the
                // next editable column of the row just filled.
                if (!NextColumn())
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure during navigation or picking is logged, and the key still gets
                // default handling.
                AppLogs.MessageLog(ex, string.Empty, ELogStatus.Critical, false, true);
                return base.ProcessCmdKey(ref msg, keyData);
            }

        }

        /// <summary>
        /// Moves the recipe grid's current cell the way Enter should and returns whether it moved.
        /// Both column searches include visible columns and exclude read-only ones, so only
        /// editable cells are visited.
        /// </summary>
        private bool NextColumn()
        {
            int CurrentColumn = dgvRecipe.CurrentCell.ColumnIndex;
            int CurrentRow = dgvRecipe.CurrentCell.RowIndex;
            int LastColumn = dgvRecipe.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.ReadOnly).Index;
            var recipe = (Recipe)bsRecipe.Current;
            if (CurrentColumn == LastColumn)
            {
                // A row without a component cannot be left from its last column; the cursor goes
                // back to that row's name cell.
                if (recipe.ComponentID == 0)
                {
                    dgvRecipe.CurrentCell = dgvRecipe["colComponentName", CurrentRow];
                    return true;
                }

                // At the end of the last row there is nowhere to go, so the caller decides what
                // Enter does.
                if (dgvRecipe.Rows.Count <= CurrentRow + 1)
                {
                    return false;
                }

                dgvRecipe.CurrentCell = dgvRecipe["colComponentName", CurrentRow + 1];
            }
            else
            {
                // On an empty name cell the caller must open the dictionary first, so no move is
                // made.
                if (CurrentColumn == dgvRecipe.Columns["colComponentName"].Index && recipe.ComponentID == 0)
                {
                    return false;
                }

                int NextIndexColumn = dgvRecipe.Columns.GetNextColumn(dgvRecipe.CurrentCell.OwningColumn, DataGridViewElementStates.Visible, DataGridViewElementStates.ReadOnly).Index;

                // The open-button column is skipped once, so Enter goes from the name cell to the
                // first data column after it.
                if (dgvRecipe.Columns[NextIndexColumn].Index == colOpen.Index)
                {
                    NextIndexColumn = dgvRecipe.Columns.GetNextColumn(dgvRecipe.Columns[NextIndexColumn], DataGridViewElementStates.Visible, DataGridViewElementStates.ReadOnly).Index;
                }

                dgvRecipe.CurrentCell = dgvRecipe[NextIndexColumn, CurrentRow];
            }

            return true;
        }

        /// <summary>
        /// Filters keystrokes typed into grid editing controls. The grid is chosen from the
        /// selected pages of knMain and knCommon, and the column from that grid's current cell.
        /// </summary>
        private void CheckKey(object sender, KeyPressEventArgs e)
        {
            DataGridView dgv = null;
            int indexCurrentColumn = 0;
            if (knMain.SelectedPage == kpModifiers)
            {
                indexCurrentColumn = dgvModifiers.CurrentCell.ColumnIndex;
                dgv = dgvModifiers;
            }
            else if (knMain.SelectedPage == kpRecipe)
            {
                indexCurrentColumn = dgvRecipe.CurrentCell.ColumnIndex;
                dgv = dgvRecipe;
            }
            else if (knMain.SelectedPage == kpMain && knCommon.SelectedPage == kpPrices)
            {
                indexCurrentColumn = dgvPrices.CurrentCell.ColumnIndex;
                dgv = dgvPrices;
            }
            else if (knMain.SelectedPage == kpMain && knCommon.SelectedPage == kpAlcoholInfo)
            {
                indexCurrentColumn = dgvAlcohol.CurrentCell.ColumnIndex;
                dgv = dgvAlcohol;
            }
            else if (knMain.SelectedPage == kpMain && knCommon.SelectedPage == kpMinQuantity)
            {
                dgv = dgvMinQuantity;
                indexCurrentColumn = dgv.CurrentCell.ColumnIndex;
            }
            DataGridViewTextBoxEditingControl txt = sender as DataGridViewTextBoxEditingControl;
            DataGridViewColumn column = dgv.Columns[indexCurrentColumn];
            // Разрешить ввод отрицательных чисел в колонках колонках «Потери на холоде» и «Потери на горячем»
            if (column.ValueType == typeof(decimal) || column.ValueType == typeof(double))
            {
                // Only the cold-loss and hot-loss recipe columns accept a minus sign, and only
                // one: a second '-' is dropped because the text already contains one.
                if (dgv == dgvRecipe && (indexCurrentColumn == colColdLoss.Index || indexCurrentColumn == colHotLoss.Index))
                {
                    if (txt != null && e.KeyChar == '-')
                    {
                        e.Handled = txt.Text.Contains(e.KeyChar);
                        return;
                    }
                }

                if (txt != null)
                {
                    if (e.KeyChar == '.' || e.KeyChar == ',')
                    {
                        // Both '.' and ',' are turned into the first character of the configured
                        // separator, and the key is dropped if the text already has one. With
                        // separator "," and text "12", typing '.' gives "12,", and a following ','
                        // is ignored.
                        e.KeyChar = CurrentSettings_v2.Separator[0];
                        e.Handled = txt.Text.Contains(e.KeyChar);
                        return;
                    }
                }

                // Apart from the cases above, only digits and control keys such as Backspace get
                // through.
                e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
            }
            else if (column.ValueType == typeof(int) || column.ValueType == typeof(long))
            {
                e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
            }
        }

        /// <summary>
        /// The grid reuses its editing control from cell to cell, so the handler is removed before
        /// it is added. This keeps one subscription at most and leaves text columns unfiltered
        /// after a numeric cell.
        /// </summary>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            int CurrentColumn = dgv.CurrentCell.ColumnIndex;
            e.Control.KeyPress -= new KeyPressEventHandler(CheckKey);
            if (dgv.Columns[CurrentColumn].ValueType == typeof(double) || dgv.Columns[CurrentColumn].ValueType == typeof(decimal))
            {
                e.Control.KeyPress += new KeyPressEventHandler(CheckKey);
            }
        }

        private void dgvRecipe_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Mono's grid raises CellEndEdit while the form is still being built, before the good is set.
            if (good == null) return;
            // Cost is recalculated before weight after every cell edit in the recipe grid.
            CalcCostRecipe();
            CalcWeightRecipe();
        }

        /// <summary>
        /// Toggles on the current height of row 4 rather than on the check state. Shown, rows 3 and
        /// 4 split the space 50/50; hidden, row 4 is absolute 0 and row 3 takes 100.
        /// </summary>
        private void cbRecipeInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (tlpRecipe.RowStyles[4].Height == 0)
            {
                tlpRecipe.RowStyles[4].SizeType = SizeType.Percent;
                tlpRecipe.RowStyles[4].Height = 50;
                tlpRecipe.RowStyles[3].Height = 50;
                cbRecipeInfo.Text = Lang.ПоказатьОписаниеКРецепту;
            }
            else
            {
                tlpRecipe.RowStyles[4].SizeType = SizeType.Absolute;
                tlpRecipe.RowStyles[4].Height = 0;
                tlpRecipe.RowStyles[3].Height = 100;
                cbRecipeInfo.Text = Lang.СкрытьОписаниеКРецепту;
            }
        }

        private void llGoodFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With a file already attached, Yes opens it through the shell, No falls through to
            // pick a replacement, and Cancel does nothing.
            if (!string.IsNullOrWhiteSpace(good.Property.AttachFile))
            {
                DialogResult result = MessageBox.Show(Lang.ФайлУжеПрикреплёнКТоваруПриНажатииДаБудетОткрытФайлПриНажатииНетМожноЗаменитьПрикрепленныйФайл, Lang.ВыборДействия, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (result)
                {
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        FileInfo fi = new FileInfo(good.Property.AttachFile);
                        if (fi.Exists == false)
                        {
                            AppLogs.MessageLog(string.Format(Lang.ФайлПоУказанномуПутиНеНайден, good.Property.AttachFile), ELogStatus.Critical, true);
                        }
                        else
                        {
                            Process.Start(good.Property.AttachFile);
                        }
                        return;
                }
            }

            if (ofdImportFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            FileInfo file = new FileInfo(ofdImportFile.FileName);
            // Only the full path is stored on the good, not the file's content; the link shows
            // just the file name.
            good.Property.AttachFile = ofdImportFile.FileName;
            llGoodFile.Text = string.Format(Lang.ПрикреплённыйФайлСЗначением, file.Name);
        }

        /// <summary>
        /// On the attributes page it prints the current attribute without saving, using a deep
        /// clone cut down to that one attribute so the edited good's own attribute list stays
        /// intact. Otherwise the user must agree to save, and the whole good is printed with
        /// attribute id 0.
        /// </summary>
        private void tsmiPrintLabelDefault_Click(object sender, EventArgs e)
        {
            PrintData pData = new PrintData();
            if (knMain.SelectedPage == kpAttributes)
            {
                var goodAttribute = (GoodAttribute_v3)bsAttributes.Current;
                if (goodAttribute == null)
                {
                    return;
                }
                Good_v3 goodClone = Serializing_v2.GetDeepClone(good);
                goodClone.Attributes.Clear();
                goodClone.Attributes.Add(goodAttribute);

                pData.Goods.Add(goodClone);
                // The third argument is the inverse of the preview menu item's check state.
                Reporting.PrintCurrentLabel(pData, CurrentSettings_v2.AttributeLabelDefault, kcmiPreview.Checked == false, goodAttribute.ID);
                return;
            }
            if (MessageBox.Show(Lang.ДляПечатиЦенникиИлиЭтикеткиТоварБудетСохраненЖелаетеПродолжить, Lang.Печать, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            Save(false);
            pData.Goods.Add(good);
            Reporting.PrintCurrentLabel(pData, CurrentSettings_v2.LabelDefault, kcmiPreview.Checked == false, 0);
        }

        /// <summary>
        /// Same flow as the label handler, but with the price-tag templates.
        /// </summary>
        private void tsmiPrintPriceTagDefault_Click(object sender, EventArgs e)
        {
            PrintData pData = new PrintData();
            if (knMain.SelectedPage == kpAttributes)
            {
                var goodAttribute = (GoodAttribute_v3)bsAttributes.Current;
                if (goodAttribute == null)
                {
                    return;
                }
                Good_v3 goodClone = Serializing_v2.GetDeepClone(good);
                goodClone.Attributes.Clear();
                goodClone.Attributes.Add(goodAttribute);

                pData.Goods.Add(goodClone);
                Reporting.PrintCurrentLabel(pData, CurrentSettings_v2.AttributePriceTagDefault, kcmiPreview.Checked == false, goodAttribute.ID);
                return;
            }

            if (MessageBox.Show(Lang.ДляПечатиЦенникиИлиЭтикеткиТоварБудетСохраненЖелаетеПродолжить, Lang.Печать, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            Save(false);
            pData.Goods.Add(good);
            Reporting.PrintCurrentLabel(pData, CurrentSettings_v2.PriceTagDefault, kcmiPreview.Checked == false, 0);
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            Save(false);
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops the grid from showing its default
        /// error dialog for bad cell values.
        /// </summary>
        private void dgvRecipe_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Replaces a value the grid could not store with its decimal parse under the current
        /// culture, or 0 when parsing fails. With a comma culture "12,5" becomes 12.5, and "abc"
        /// becomes 0.
        /// </summary>
        private void dgvPrices_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Decimal.TryParse(dgvPrices[e.ColumnIndex, e.RowIndex].Value.ToString(), out decimal retVal);
            dgvPrices[e.ColumnIndex, e.RowIndex].Value = retVal;
        }

        private void btnBarcodeDown_Click(object sender, EventArgs e)
        {
            // The menu is shown at the cursor with its Tag set to a marker string, so its item
            // handlers can see which button opened it.
            cmsAdvanced.Tag = "bsaBarcodeDown";
            cmsAdvanced.Show(MousePosition);
        }

        private void tsmiPasteImageBuffer_Click(object sender, EventArgs e)
        {
            try
            {
                if (Clipboard.ContainsImage())
                {
                    Image img = Clipboard.GetImage();
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        // The clipboard image is re-encoded as JPEG whatever its source format.
                        img.Save(ms, ImageFormat.Jpeg);
                        if (knMain.SelectedPage != kpAttributes)
                        {
                            // On the attributes page the bytes are not stored on the good, yet the
                            // picture box still shows the image and the clipboard is still
                            // cleared.
                            good.ImageData = ms.ToArray();
                        }
                    }
                    pbImage.Image = img;
                    Clipboard.Clear();
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Метод [tsmiPasteImageBuffer]");
            }
        }

        /// <summary>
        /// Same separator and digit rules as CheckKey, for a plain TextBox; the sender must be a
        /// TextBox.
        /// </summary>
        private void CheckNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = CurrentSettings_v2.Separator[0];
                e.Handled = (sender as TextBox).Text.Contains(e.KeyChar);
            }
            else
            {
                e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
            }
        }

        private void btnRefreshMaxCode_Click(object sender, EventArgs e)
        {
            // Group id 0 gives the overall maximum code, which is also kept in MaxCode; the other
            // two queries give the maximum within the good's group and among weight goods.
            MaxCode = good.GetMaxCodeSpecial(0);
            var maxCodeGroup = good.GetMaxCodeSpecial(good.GroupID);
            var maxCodeWeight = good.GetMaxCodeIsWeight();
            kgbCode.Values.Description = $"М:{MaxCode}, МГ:{maxCodeGroup}, МВ:{maxCodeWeight}";
        }

        private void dgvAttributes_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// RowIndex &gt;= 0 ignores clicks on the column header.
        /// </summary>
        private void dgvAttributes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvAttributes.Columns["colEditAttribute"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                var attribute = (GoodAttribute_v3)bsAttributes.Current;
                // The dialog gets the 1-based row number together with the good and the attribute
                // being edited.
                fGoodAttributeAdd ft = new fGoodAttributeAdd(dgvAttributes.CurrentRow.Index + 1, good, attribute, true);
                if (ft.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                dgvAttributes.Refresh();
                // Reruns the current-item handler with null arguments so dependent controls pick
                // up the edited attribute.
                bsAttributes_CurrentItemChanged(null, null);
            }
            else if (dgvAttributes.Columns["colDeleteAttribute"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (bsAttributes.Current == null)
                {
                    return;
                }

                var goodAttribute = (GoodAttribute_v3)bsAttributes.Current;
                // An attribute used in operations is kept; the refusal goes both to the user and
                // to the application log.
                if (good.IsExistOperations(goodAttribute.ID))
                {
                    AppLogs.MessageLog(Lang.ТоварСУказаннойХарактеристикойУчаствуетВОперацииУдалениеХарактеристикиНеВозможно, ELogStatus.Critical, true);
                    ApplicationLog.AddRecord(
                        string.Format(Lang.ПопыткаУдаленияХарактеристикиУТовараУдалениеНеВозможноДаннаяХарактеристикаУчаствуетВОперациях, ktbDisplayName.Text),
                        ELogStatus.Critical, "TeltaRex Commerce");
                }
                else
                {
                    ApplicationLog.Add(string.Format(Lang.УдаленаХарактеристикаУТовара, ktbDisplayName.Text));
                    bsAttributes.RemoveCurrent();
                }
            }
        }

        private void dgvAnalogs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvAnalogs.Columns["colAnalogOpen"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (dgvAnalogs.ReadOnly)
                {
                    return;
                }
                // Открытие справочника
                OpenDictionaryGoodsAnalogs();
            }
            else if (dgvAnalogs.Columns["colAnalogRemove"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                // A row whose AnalogID is still 0 is never removed.
                if (bsAnalogs.Current == null || ((GoodAnalog)bsAnalogs.Current).AnalogID == 0)
                {
                    return;
                }
                bsAnalogs.RemoveCurrent();
            }
        }

        private void dgvModifiers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvModifiers.Columns["colModifierOpen"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (dgvModifiers.ReadOnly)
                {
                    return;
                }
                // Открытие справочника
                OpenDictionaryGoodsModifiers();
            }
            else if (dgvModifiers.Columns["colModifierRemove"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (bsModifiers.Current == null)
                {
                    return;
                }
                // As with analogs, a row whose ModifierID is 0 is not removed, so an empty row
                // stays available to be filled.
                if (bsModifiers.Current == null || ((GoodModifier)bsModifiers.Current).ModifierID == 0)
                {
                    return;
                }

                bsModifiers.RemoveCurrent();
            }
        }

    }
}
