/*
 * Drives the dictionary form's group tree, breadcrumb navigation, toolbar state, search and record
 * selection, and keeps groups in step with storage through DictionaryGroups. Choosing a tree node
 * reapplies the list filter through FilterBuilder_v2 and rebuilds the breadcrumb items. Renaming a
 * node in place saves it through CreateUpdateGroup and writes the returned id into the node's Tag.
 * Selecting records either closes the form with OK or, for goods with the selection panel
 * expanded, adds Item rows to bsSelect. TypeData, TypeChange, bsDictionary, selectedItems and
 * CurrentSettings_v2 are state shared with the rest of the form.
 */
using Ookii.Dialogs.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using System.Data.Common;
using AForge.Video;
using AForge.Video.DirectShow;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Collections;
using LormeVan.Database;
using ZalvaLio.SpecialMethods;
using System.Transactions;
using System.Dynamic;
using System.Xml.Linq;
using LormeVan.UI.Properties;
using System.Net.WebSockets;
using Newtonsoft.Json;
using FastColoredTextBoxNS;
using System.Net.Http;
using Dadata.Model;
using Dadata;
using System.Collections.Concurrent;
using AForge;
using Font = System.Drawing.Font;

namespace LormeVan.UI
{
    public partial class FDictionary : TeltaRexForm
    {
        // Поля формы объявлены в FDictionary.cs.

        #region Методы
        /// <summary>
        /// Заполнение кнопок с выпадающим списком в навигации по группам справочника.
        /// </summary>
        /// <param name="node">Узел дерева, для которого необходимо заполнить заголовок и список.</param>
        /// <param name="kbcStart">Первая кнопка в навигации.</param>
        /// <param name="kbcSelect">Кнопка, выбранная в Select.</param>
        /// <param name="nodeTemp">Узел, выбранный в дереве.</param>
        private void FillCrumbChildItems(TreeNode node, ref Krypton.Toolkit.KryptonBreadCrumbItem kbcStart, ref Krypton.Toolkit.KryptonBreadCrumbItem kbcSelect, TreeNode nodeTemp = null)
        {
            // The method recurses up to the root first and then fills breadcrumb levels on the way
            // back down. For the path Root > A > B, a call for B calls A with nodeTemp = B, and A
            // calls Root with nodeTemp = A. Root fills kbcStart with its children and picks A's
            // item as kbcSelect. A then adds its children under that item and picks B's item. B
            // finally adds its own children. Items are matched by the integer group id in the node
            // Tags, not by node reference.
            if (node.Parent != null)
            {
                //Текущий добавляемый узел не первый, вызов рекурсивно для Parent
                FillCrumbChildItems(node.Parent, ref kbcStart, ref kbcSelect, node);

                //Если данные для вложенных кнопок найдены, то заполнить их
                if (kbcSelect != null)
                {
                    //Заполнение выбранной кнопки данными из текущего узла
                    foreach (TreeNode nodeChild in node.Nodes)
                    {
                        // Each breadcrumb item keeps its TreeNode in Tag, so the next level can
                        // read the group id through ((TreeNode)t.Tag).Tag.
                        kbcSelect.Items.Add(new Krypton.Toolkit.KryptonBreadCrumbItem { ShortText = nodeChild.Text, Tag = nodeChild });
                    }

                    //Устанавливаем для навигации следующий текущий узел
                    kbcSelect = kbcSelect.Items.FirstOrDefault(t => Convert.ToInt32(((TreeNode)t.Tag).Tag) == Convert.ToInt32(nodeTemp.Tag));
                }
            }
            else
            {
                //Текущим добавляемый узел первый

                //Устанавливаем в корневой и первую кнопки навигации текущий узел
                kbcGroups.RootItem.ShortText = node.Text;
                kbcGroups.RootItem.Tag = node;

                //Запишем в первую кнопку навигации все узлы вложенные в текущий
                foreach (TreeNode nodeChild in node.Nodes)
                {
                    kbcStart.Items.Add(new Krypton.Toolkit.KryptonBreadCrumbItem { ShortText = nodeChild.Text, Tag = nodeChild });
                }

                //Устанавливаем для навигации следующий текущий узел
                kbcSelect = kbcStart.Items.FirstOrDefault(t => Convert.ToInt32(((TreeNode)t.Tag).Tag) == Convert.ToInt32(nodeTemp.Tag));
            }
        }

        /// <summary>
        /// Смена узла в дереве
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDictionary_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The list is refiltered by group only when the node has a group id and the search box
            // is empty; while search text is present, the current filter is left as it is.
            if (e.Node.Tag != null && ktbSearch.TextLength == 0)
                FilterBuilder_v2((int)e.Node.Tag);

            // Old items are cleared first because FillCrumbChildItems only adds items, and without
            // clearing they would pile up across selections.
            kbcGroups.RootItem.Items.Clear();
            FillMenuNavigation(e.Node);
        }

        /// <summary>
        /// Активация и деактивация кнопок в верхнем меню
        /// </summary>
        private void CheckButtons()
        {
            // With no records, or with more than one row selected, the single-record actions are
            // switched off; otherwise LockElementMenu sets them according to the dictionary type.
            if (bsDictionary.Count == 0 || dgwDictionary.SelectedRows.Count > 1)
            {
                kcmiCopyItem.Enabled = false;
                kbEdit.Enabled = false;
                kbRemove.Enabled = false;
                tsmiBonuses.Enabled = false;
                tsmiFavourites.Enabled = false;
                kdbPrint.Enabled = false;
            }
            else
            {
                LockElementMenu((ECodeDataType)TypeData);
            }
        }

        /// <summary>
        /// Контекстное меню для выводимых столбцов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgwDictionary_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cmsVisibleColumnDataGridView.Show(Control.MousePosition);
            }
            // The sort property and direction are captured on every header click, not only on a
            // right-click, before the grid can change the sort.
            tempPropertyDescriptor = bsDictionary.SortProperty;
            tempSortDirection = bsDictionary.SortDirection;
        }

        /// <summary>
        /// Отметка чек бокса в столбце
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsVisibleColumnDataGridView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (var item in cmsVisibleColumnDataGridView.Items)
            {
                // Only menu items whose Name equals a grid column name are synchronised, so
                // separators and other entries are left untouched.
                if (item is ToolStripMenuItem && dgwDictionary.Columns.Contains(((ToolStripMenuItem)item).Name))
                {
                    ((ToolStripMenuItem)item).Checked = dgwDictionary.Columns[((ToolStripMenuItem)item).Name].Visible;
                }
            }
        }

        private void tsmiChecked_Click(object sender, EventArgs e)
        {
            // Reapplies the filter with FilterBuilder_v2's default arguments.
            FilterBuilder_v2();
        }

        /// <summary>
        /// Priority order: a non-empty specialFilter wins over the search box, an empty search box
        /// gives a plain group filter, and otherwise the text goes through DictionarySearchService.
        /// The method returns true on every path, including after an exception, so callers cannot
        /// detect a failure from the result.
        /// </summary>
        private bool TextBoxSearch_v2(int groupId = 0)
        {
            try
            {
                // Both calls that pass specialSearch pass it as an empty string.
                string specialSearch = "";
                {
                    if (!string.IsNullOrWhiteSpace(specialFilter))
                    {
                        FilterBuilder_v2(groupId, specialFilter);
                        return true;
                    }

                    if (string.IsNullOrWhiteSpace(ktbSearch.Text))
                    {
                        FilterBuilder_v2(groupId, specialSearch);
                        return true;
                    }

                    // Backslashes are escaped before quotes so the backslashes added for the
                    // quotes are not doubled again. For example, the input A\"b becomes A\\"b
                    // after the first Replace and A\\\"b after the second; ToLower then gives
                    // a\\\"b.
                    var searchString = ktbSearch.Text.Replace(@"\", @"\\").Replace("\"", "\\\"");
                    searchString = searchString.ToLower();

                    IEnumerable<string> columns;
                    if (serData.FormDictionary.ColumnsForFilter != null && serData.FormDictionary.ColumnsForFilter.Count > 0)
                    {
                        columns = serData.FormDictionary.ColumnsForFilter;
                    }
                    else
                    {
                        // With no configured filter columns, every grid column name is searched,
                        // including hidden columns.
                        columns = dgwDictionary.Columns.OfType<DataGridViewColumn>().Select(col => col.Name);
                    }

                    var filteredRecords = DictionarySearchService.Search((ECodeDataType)TypeData, searchString, columns, serData.FormDictionary, CurrentSettings_v2.SearchByProperties);

                    FilterBuilder_v2(groupId, specialSearch, filteredRecords);
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged as critical and not rethrown.
                AppLogs.MessageLog(ex, @"Method [FDictionary.TextBoxSearch_v2]", ELogStatus.Critical, false, true);
                return true;
            }
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            EditRecordDictionary();
        }

        private void dgwDictionary_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex of -1 is the column header row, so it is ignored.
            if (e.RowIndex == -1)
                return;

            // In multiple-selection mode a left double-click selects records instead of opening
            // the editor.
            if (e.Button == MouseButtons.Left && TypeChange == (int)TypesChanges.multiply)
            {
                SelectedRecords();
                return;
            }

            // The clicked column's DataPropertyName is passed on, so the editor knows which field
            // the user double-clicked.
            var columnName = ((DataGridView)sender).Columns[e.ColumnIndex]?.DataPropertyName;
            EditRecordDictionary(columnName);
        }

        private void SelectedRecords()
        {
            if (dgwDictionary.SelectedRows == null)
                return;
            if (dgwDictionary.CurrentRow == null)
                return;

            // Selection only happens in multiple-selection mode; in any other mode the method does
            // nothing.
            if (TypeChange != (int)TypesChanges.multiply)
            {
                return;
            }

            // The grid must have columns named "ID" and "DisplayName"; the values come from the
            // current row, not from the whole selection.
            RecordID = (int)dgwDictionary["ID", dgwDictionary.CurrentRow.Index].Value;
            RecordDisplayName = dgwDictionary["DisplayName", dgwDictionary.CurrentRow.Index].Value.ToString();


            // Each selected grid row is mapped to bsDictionary by its row index, which relies on
            // the grid rows lining up with the binding source order.
            selectedItems = new List<IDictionary_v2>();
            foreach (DataGridViewRow row in dgwDictionary.SelectedRows)
            {
                selectedItems.Add((IDictionary_v2)bsDictionary[row.Index]);
            }

            if (isCheckBoxColumn)
            {
                // EndEdit commits a checkbox click that is still being edited, so IsChecked is up
                // to date before it is read.
                dgwDictionary.EndEdit();
                // Checked items are read from the unfiltered source, so records hidden by the
                // current search still count. They replace the row selection only when at least
                // one item is checked.
                var checkedItems = bsDictWithoutFilter
                    .OfType<IDictionary_v2>()
                    .Where(i => i.IsChecked)
                    .ToList();
                if (checkedItems.Count > 0)
                {
                    selectedItems = checkedItems;
                }
            }

            // Goods picked while the selection panel is expanded go into bsSelect, and the form
            // stays open.
            if (TypeData == (int)ECodeDataType.Goods && !khgSelect.Collapsed)
            {
                foreach (var element in selectedItems)
                {
                    var itemGood = (Good_v3)element;

                    // A good that is already in the selection is matched by ID, so selecting it
                    // again adds 1 to its quantity instead of adding a second row.
                    var itemSelected = bsSelect.List
                        .OfType<LormeVan.BusinesLogic.Item>()
                        .ToList()
                        .Find(i => i.Good.ID == itemGood.ID);

                    if (itemSelected != null)
                    {
                        itemSelected.Quantity++;
                        bsSelect.Position = bsSelect.IndexOf(itemSelected);
                    }
                    else
                    {
                        // Only base goods and services can go into the selection; any other type
                        // gets a warning and is skipped.
                        if (itemGood.TypeID != (int)EGoodType.GoodBase
                                && itemGood.TypeID != (int)EGoodType.Service)
                        {
                            AppLogs.MessageLog(string.Format(Resources.Lang.НельзяДобавитьВПодборТоварТакКакОнНеЯвляетсяТоваромИлиУслугой, itemGood.DisplayName), ELogStatus.Warning, true);
                            continue;
                        }

                        // The starting quantity is 0 when the zero-quantity toggle is on and 1
                        // otherwise. If the change-quantity dialog is cancelled, this default is
                        // kept.
                        decimal newQuantity = bshgQuantityZero.Checked == Krypton.Toolkit.ButtonCheckState.Checked ? 0 : 1;
                        if (bshgChangeQuantity.Checked == Krypton.Toolkit.ButtonCheckState.Checked)
                        {
                            using (var fEnterValue = new FCheckPrice(ETypeEnterValue.Quantity, true, itemGood.DisplayName))
                            {
                                if (fEnterValue.ShowDialog(this) == DialogResult.OK)
                                {
                                    newQuantity = fEnterValue.NewValue;
                                }
                            }
                        }

                        var item = new LormeVan.BusinesLogic.Item(itemGood)
                        {
                            Quantity = newQuantity,
                            IsManualQuantity = true
                        };

                        // Marked goods are refused after the Item is built, because IsRequiredMark
                        // is read from the constructed Item.
                        if (item.IsRequiredMark)
                        {
                            AppLogs.MessageLog(string.Format(Resources.Lang.НельзяДобавитьВПодборМаркируемыйТовар, itemGood.DisplayName), ELogStatus.Warning, true);
                            continue;
                        }

                        // Add returns the new index, which moves the current position onto the
                        // added row.
                        bsSelect.Position = bsSelect.Add(item);
                    }
                }

                // Commits pending edits and redraws the selection grid so changed quantities show
                // at once.
                bsSelect.EndEdit();
                dgwSelect.Refresh();

                // When reset is enabled in the form settings, the search is cleared and the filter
                // rebuilt for group 0, ready for the next pick.
                if (serData.FormDictionary.IsResetFilter && TypeData == (int)ECodeDataType.Goods)
                {
                    ktbSearch.Clear();
                    TextBoxSearch_v2();
                }

                // Focus returns to the search box so the user can type the next search straight
                // away.
                ktbSearch.Select();
                return;
            }
            else
            {
                // Setting DialogResult closes a modal form and hands RecordID, RecordDisplayName
                // and selectedItems back to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            RemoveRecordDictionary();
            // Focus returns to the grid after removal so keyboard navigation carries on.
            dgwDictionary.Focus();
        }

        private void tsbAdd_ButtonClick(object sender, EventArgs e)
        {
            AddRecordDictoinary();
        }

        private void tsmiCopyRecord_Click(object sender, EventArgs e)
        {
            CopyRecordDictoinary();
        }

        private void tsmiCreateGroup_Click(object sender, EventArgs e)
        {
            CreateGroup();
        }

        private void CreateGroup()
        {
            // The new top-level node has no Tag until tvDictionary_AfterLabelEdit saves it and
            // stores the group id that comes back.
            int newNodeIndex = tvDictionary.Nodes.Add(Resources.Lang.НоваяГруппа).Index;
            tvDictionary.Nodes[newNodeIndex].BeginEdit();
            tvDictionary.SelectedNode = tvDictionary.Nodes[newNodeIndex];
        }

        /// <summary>
        /// Создание или обновление группы
        /// </summary>
        /// <param name="NodeLabel">Название группы</param>
        /// <param name="NodeTag">ИД группы</param>
        /// <param name="NodeParentTag">ИД родительской группы</param>
        /// <returns>Возращает ИД созданной группы</returns>        
        public int CreateUpdateGroup(string NodeLabel, object NodeTag, object NodeParentTag)
        {
            int returnId = 0;
            int parentId;
            bool isNew = false;

            // A null or empty label is replaced by the default new-group name.
            NodeLabel = NodeLabel == null || NodeLabel == "" ? Resources.Lang.НоваяГруппа : NodeLabel;

            // A null NodeTag means a new group whose parent is NodeParentTag, or 0 with no parent;
            // otherwise NodeTag is the group's own id and the group is updated. For example,
            // ("Drinks", null, 5) calls CreateGroup(type, "Drinks", 5) and returns the new id,
            // while ("Drinks", 12, 5) calls UpdateGroup(type, "Drinks", 12) and returns 12. In the
            // update case parentId holds the group's own id.
            if (NodeParentTag == null)
            {
                if (NodeTag == null)
                {
                    isNew = true;
                    parentId = 0;
                }
                else
                {
                    isNew = false;
                    parentId = (int)NodeTag;
                }
            }
            else
            {
                if (NodeTag == null)
                {
                    isNew = true;
                    parentId = (int)NodeParentTag;
                }
                else
                {
                    isNew = false;
                    parentId = (int)NodeTag;
                }
            }

            if (isNew)
            {
                returnId = DictionaryGroups.CreateGroup((ECodeDataType)TypeData, NodeLabel, parentId);
            }
            else
            {
                DictionaryGroups.UpdateGroup((ECodeDataType)TypeData, NodeLabel, parentId);
                // An update returns the id that was passed in, so the node's Tag stays the same.
                returnId = parentId;
            }

            return returnId;
        }

        private void tsmiCreateSubGroup_Click(object sender, EventArgs e)
        {
            // Needs a selected node; the parent is expanded so the new child is visible before it
            // goes into edit mode.
            int newNodeIndex = tvDictionary.SelectedNode.Nodes.Add(Resources.Lang.НоваяГруппа).Index;
            tvDictionary.SelectedNode.Expand();
            tvDictionary.SelectedNode = tvDictionary.SelectedNode.Nodes[newNodeIndex];
            tvDictionary.SelectedNode.BeginEdit();
        }

        private void tvDictionary_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Top-level nodes pass a null parent, so a new root group is created with parent 0;
            // nested nodes pass their parent's Tag.
            if (e.Node.Level == 0)
            {
                // Label is null when the user leaves the edit without changing the text. An empty
                // name cancels the edit so the node keeps its displayed text, and nothing is saved
                // on this branch.
                if (e.Label == null || e.Label == "")
                {
                    CallRecursive(tvDictionary, Resources.Lang.НоваяГруппа, e.Node.Index);
                    e.CancelEdit = true;
                }
                else
                {
                    CallRecursive(tvDictionary, e.Label, e.Node.Index);
                    e.Node.Tag = CreateUpdateGroup(e.Label, e.Node.Tag, null);
                }

                // A node that still has no Tag at this point is new and was left unnamed; it is
                // saved under the default name so it always ends up with an id.
                if (e.Node.Tag == null)
                {
                    CallRecursive(tvDictionary, Resources.Lang.НоваяГруппа, e.Node.Index);
                    e.Node.Tag = CreateUpdateGroup(Resources.Lang.НоваяГруппа, e.Node.Tag, null);
                }
            }
            else
            {
                if (e.Label == null || e.Label == "")
                {
                    CallRecursive(tvDictionary, Resources.Lang.НоваяГруппа, e.Node.Index);
                    e.CancelEdit = true;
                }
                else
                {
                    CallRecursive(tvDictionary, e.Label, e.Node.Index);
                    e.Node.Tag = CreateUpdateGroup(e.Label, e.Node.Tag, e.Node.Parent.Tag);
                }

                if (e.Node.Tag == null)
                {
                    CallRecursive(tvDictionary, Resources.Lang.НоваяГруппа, e.Node.Index);
                    e.Node.Tag = CreateUpdateGroup(Resources.Lang.НоваяГруппа, e.Node.Tag, e.Node.Parent.Tag);
                }
            }

            // isExistNodeName is checked after CallRecursive has run with the label and node
            // index. The group has already been saved by this point, so the message does not undo
            // the save.
            if (isExistNodeName)
            {
                AppLogs.MessageLog(Resources.Lang.ГруппаСУказаннымИменемУжеСуществует, ELogStatus.Critical);
            }

            // Every branch above leaves an id in Tag, so the cast works and the list shows the
            // edited group.
            FilterBuilder_v2((int)e.Node.Tag);
        }

        private void tsmiRenameGroup_Click(object sender, EventArgs e)
        {
            tvDictionary.SelectedNode.BeginEdit();
        }

        private void tvDictionary_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // CurrentNode takes the group id from the clicked node's Tag.
            CurrentNode = (int)e.Node.Tag;
            tvDictionary.SelectedNode = e.Node;

            // Clicking a group clears the duplicate-goods filter and the search text, so the
            // group's list is not narrowed by an earlier search.
            DuplicateGoodsFilter = string.Empty;

            ktbSearch.Clear();
        }

        /// <summary>
        /// Удаление выбранной группы
        /// </summary>
        private void RemoveGroup()
        {
            #region Подготовка (инициализация переменных)
            //Локальные переменные
            bool blSHowHideOld = bsaShowHide.Checked == Krypton.Toolkit.ButtonCheckState.Checked;
            #endregion

            #region Проверка данных
            #region Проверка данные пользователя

            #region -Попытка удаления служебную группу-
            // The group with id 1 is protected and cannot be deleted.
            if ((int)tvDictionary.SelectedNode.Tag == 1)
            {
                AppLogs.MessageLog(Resources.Lang.НевозможноУдалитьСлужебнуюГруппу, ELogStatus.Warning);
                return;
            }
            #endregion

            #region -Уверены ли пользователи-

            if (MessageBox.Show(Resources.Lang.ВыДействительноХотитеУдалитьГруппу, Resources.Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            #endregion

            #endregion

            #region Проверка данные программы

            //Для проверки возможности удаления группы будем использовать "классовую" переменную bsDictionary, но перед этим нужно показать в списке все записи (с заархивированными),
            //поэтому изменяем состояние кнопки
            int tempCountNode = 0;
            // Passing true counts all descendant nodes, not just direct children.
            tempCountNode = tvDictionary.SelectedNode.GetNodeCount(true);
            // Archived records are shown before counting so they also block deletion. The show-all
            // toggle stays checked after the method returns.
            if (!blSHowHideOld)
            {
                bsaShowHide.Checked = Krypton.Toolkit.ButtonCheckState.Checked;
                FilterBuilder_v2(0);
            }

            // Any record still listed blocks deletion.
            if (bsDictionary.Count > 0)
            {
                AppLogs.MessageLog(Resources.Lang.НевозможноУдалитьТекущуюГруппуЕслиВНейЕстьЗаписи, ELogStatus.Warning);
                return;
            }

            if (tempCountNode > 0)
            {
                AppLogs.MessageLog(Resources.Lang.НевозможноУдалитьТекущуюГруппуЕслиВНейЕстьВложенныеГруппы, ELogStatus.Warning);
                return;
            }
            #endregion

            #endregion



            #region Обработка данных

            string tempSearch = string.Empty;

            // Removes this group's id from a comma-separated setting; for example, "3,7,12" with
            // id 7 becomes "3,12". An empty setting splits into one empty item and stays empty.
            // The same pass is repeated below for four more group lists.
            foreach (string item in CurrentSettings_v2.GoodsGroupsVisible.Split(','))
            {
                if (item != tvDictionary.SelectedNode.Tag.ToString())
                {
                    if (tempSearch == string.Empty)
                        tempSearch = item;
                    else
                        tempSearch = string.Format(@"{0},{1}", tempSearch, item);
                }
            }

            CurrentSettings_v2.GoodsGroupsVisible = tempSearch;
            // Each list is written with SetSetting and persisted later by Setting.Save.
            CurrentSettings_v2.SetSetting(@"GoodsGroupsVisible", CurrentSettings_v2.GoodsGroupsVisible, false);


            tempSearch = "";

            foreach (string item in CurrentSettings_v2.GoodsGroupsSearch.Split(','))
            {
                if (item != tvDictionary.SelectedNode.Tag.ToString())
                {
                    if (tempSearch == string.Empty)
                        tempSearch = item;
                    else
                        tempSearch = string.Format(@"{0},{1}", tempSearch, item);
                }
            }

            CurrentSettings_v2.GoodsGroupsSearch = tempSearch;
            CurrentSettings_v2.SetSetting(@"GoodsGroupsSearch", CurrentSettings_v2.GoodsGroupsSearch, false);

            tempSearch = "";

            foreach (string item in CurrentSettings_v2.GoodsGroupsChangePrice.Split(','))
            {
                if (item != tvDictionary.SelectedNode.Tag.ToString())
                {
                    if (tempSearch == string.Empty)
                        tempSearch = item;
                    else
                        tempSearch = string.Format(@"{0},{1}", tempSearch, item);
                }
            }

            CurrentSettings_v2.GoodsGroupsChangePrice = tempSearch;
            CurrentSettings_v2.SetSetting(@"GoodsGroupsChangePrice", CurrentSettings_v2.GoodsGroupsChangePrice, false);

            tempSearch = "";

            foreach (string item in CurrentSettings_v2.GoodsGroupsPriceNotZero.Split(','))
            {
                if (item != tvDictionary.SelectedNode.Tag.ToString())
                {
                    if (tempSearch == string.Empty)
                        tempSearch = item;
                    else
                        tempSearch = string.Format(@"{0},{1}", tempSearch, item);
                }
            }

            CurrentSettings_v2.GoodsGroupsPriceNotZero = tempSearch;
            CurrentSettings_v2.SetSetting(@"GoodsGroupsPriceNotZero", CurrentSettings_v2.GoodsGroupsPriceNotZero, false);

            tempSearch = "";

            foreach (string item in CurrentSettings_v2.GoodsGroupsNotQuantity.Split(','))
            {
                if (item != tvDictionary.SelectedNode.Tag.ToString())
                {
                    if (tempSearch == string.Empty)
                        tempSearch = item;
                    else
                        tempSearch = string.Format(@"{0},{1}", tempSearch, item);
                }
            }

            CurrentSettings_v2.GoodsGroupsNotQuantity = tempSearch;
            CurrentSettings_v2.SetSetting(@"GoodsGroupsNotQuantity", CurrentSettings_v2.GoodsGroupsNotQuantity, false);



            // The log entry is written while SelectedNode still refers to the group being deleted.
            ApplicationLog.AddWarning(AppLogs.MessageLog(string.Format(Resources.Lang.УдаленаГруппаСИменем, tvDictionary.SelectedNode.Text), ELogStatus.Critical, false));

            // The group is deleted from storage before the node is removed, because Remove changes
            // SelectedNode, which these lines read.
            DictionaryGroups.RemoveGroup((ECodeDataType)TypeData, (int)tvDictionary.SelectedNode.Tag);

            tvDictionary.SelectedNode.Remove();

            // Saves the five updated group lists.
            Setting.Save();
            #endregion

        }

        private void tsmiRemoveGroup_Click(object sender, EventArgs e)
        {
            RemoveGroup();
        }

        private void tsmiCopyRecord_cms_Click(object sender, EventArgs e)
        {
            CopyRecordDictoinary();
        }

        private void tsmiEditRecord_Click(object sender, EventArgs e)
        {
            EditRecordDictionary();
        }

        private void tsmiAddRecord_Click(object sender, EventArgs e)
        {
            AddRecordDictoinary();
        }
        #endregion
    }
}
