/*
 * Copies, deletes and regroups dictionary records for a form whose grid is bound to bsDictionary,
 * with the kind of record chosen by the integer TypeData. Copy and remove first check the database
 * connection and access rights. They then switch on TypeData to a type-specific clone-and-edit
 * dialog or a confirm-and-Remove step, and refresh the list through TextBoxSearch_v2 or
 * FilterBuilder_v2. Drag and drop links the grid and the group tree. A mouse-down in the grid
 * stores the source group name in SelectedGroupName and starts a text drag of the selected IDs. A
 * drop on the tree either moves a group node or reassigns records to a group and then reloads the
 * cached data. Keyboard shortcuts, status and favourite toggles, menu openers and a close
 * confirmation make up the rest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KryptonAssembly = Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.Resources;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
	public partial class FDictionary : TeltaRexForm
    {
        #region Delegate
        /// <summary>
        /// Copying record dictionary
        /// </summary>
        private void CopyRecordDictoinary()
        {
            try
            {
                // An unreachable database ends the copy silently, before any access check or
                // dialog.
                if (!Database.DatabaseManager.TestConnection())
                {
                    return;
                }

                // For the Users dictionary the access check uses the role and ID of the record
                // being copied; for all other dictionaries it uses the active user's role and a
                // user ID of 0. With no current user record the property read throws, and the
                // catch below logs it.
                int roleID = (TypeData == (int)ECodeDataType.Users ? ((User_v3)this.bsDictionary.Current).RoleID : CurrentSettings_v2.ActiveUser.RoleID);
                int userID = (TypeData == (int)ECodeDataType.Users ? ((User_v3)this.bsDictionary.Current).ID : 0);

                if (!AccessValidating.CheckAccess(roleID, this.TypeData, (int)TypesChanges.Remove, userID))
                    return;

                // Stores the binding source's current sort property and direction in form fields
                // before the list is refreshed below.
                this.tempPropertyDescriptor = this.bsDictionary.SortProperty;
                this.tempSortDirection = this.bsDictionary.SortDirection;

                // Each case clones the current record and calls Copy on the clone, so the row
                // still in the list is not altered. It then opens the matching editor in
                // TypesChanges.Создание mode, and cancelling that editor returns without a
                // refresh. A TypeData with no case here, such as BeerTaps, copies nothing and goes
                // straight to the refresh after the switch.
                switch (TypeData)
                {
                    case (int)ECodeDataType.Users:
                        {
                            User_v3 user = (User_v3)((User_v3)this.bsDictionary.Current).Clone();
                            user.Copy();

                            using (FUsersEdit userEdit = new FUsersEdit(user, TypesChanges.Создание))
                            {
                                if (userEdit.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                            }

                            break;
                        }

                    case (int)ECodeDataType.Objects:
                        {
                            Object_v3 o = (Object_v3)((Object_v3)this.bsDictionary.Current).Clone();
                            o.Copy();
                            using (FObjectsEdit objectEdit = new FObjectsEdit(o, TypesChanges.Создание))
                            {
                                if (objectEdit.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                            }

                            break;
                        }

                    case (int)ECodeDataType.Organizations:
                        {
                            Organization_v3 organization = (Organization_v3)((Organization_v3)this.bsDictionary.Current).Clone();
                            organization.Copy();
                            using (FOrganizationsEdit organizationEdit = new FOrganizationsEdit(organization, TypesChanges.Создание))
                            {
                                if (organizationEdit.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                            }

                            break;
                        }

                    case (int)ECodeDataType.Partners:
                        {
                            Partner_v3 partner = (Partner_v3)((Partner_v3)this.bsDictionary.Current).Clone();
                            partner.Copy();
                            using (FPartnersEdit partnerEdit = new FPartnersEdit(partner, TypesChanges.Создание))
                            {
                                if (partnerEdit.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                            }

                            break;
                        }

                    // A three-button question picks the copy mode. Yes gives Copy, which by the
                    // shown text keeps the main data, properties and image but not the code or
                    // main barcode. No gives CopySimple, which keeps only the main data. Any other
                    // result, such as cancel, aborts.
                    case (int)ECodeDataType.Goods:
                        {
                            Good_v3 good = (Good_v3)((Good_v3)this.bsDictionary.Current).Clone();

                            DialogResult dr = MessageExtra.ShowQuestion(this, "Копирование товара", "Выберите вариант копирования товара", "Стандартный", "Копируются основные данные,  свойства, изображение. Код и основной штрихкод не копируются.", "Простой", "Копируются основные данные. Свойства, код, основной штрихкод и изображение не копируются.", Lang.Cancel);

                            if (dr == DialogResult.Yes)
                                good.Copy();
                            else if (dr == DialogResult.No)
                                good.CopySimple();
                            else
                                return;

                            // The goods editor comes from the shared FGoodsEdit.Instance and is
                            // initialised with the clone, ObjectID and PriceGroupID, so it is
                            // neither created nor disposed here. Its dialog result is not checked.
                            FGoodsEdit goodsEdit = FGoodsEdit.Instance;
                            goodsEdit.Init(good, TypesChanges.Создание, ObjectID, PriceGroupID);

                            // The using block ends the barcode delivery scope as soon as the
                            // dialog closes, even if ShowDialog throws.
                            using (BarcodeInput_v2.EnterDeliveryScope(goodsEdit))
                            {
                                goodsEdit.ShowDialog(this);
                            }
                            // A positive ID on the clone is taken as proof that it was saved. The
                            // list is refreshed so the new good appears, and it is selected when
                            // IndexOf finds it, since -1 means the current filter excludes it. The
                            // common refresh after the switch then runs as well.
                            if (good.ID > 0)
                            {
                                TextBoxSearch_v2();

                                int position = bsDictionary.IndexOf(good);
                                if (position != -1)
                                    bsDictionary.Position = position;
                            }
                            break;
                        }

                    case (int)ECodeDataType.Tables:
                        {
                            Table table = (Table)((Table)bsDictionary.Current).Clone();
                            table.Copy();

                            using (FTablesEdit FTablEdt = new FTablesEdit(table, TypesChanges.Создание))
                            {
                                if (FTablEdt.ShowDialog(this) != DialogResult.OK)
                                {
                                    // Cancelling the table editor also calls CancelEdit on the
                                    // clone before returning.
                                    table.CancelEdit();
                                    return;
                                }
                            }
                            break;
                        }
                }

                // Reached after a confirmed editor in the non-goods cases, after any goods dialog,
                // or when TypeData matched no case.
                TextBoxSearch_v2();
            }
            catch (Exception ex)
            {
                // Any exception is logged with the method name and swallowed, for example an
                // invalid cast when Current is not of the expected type, so the form stays open.
                AppLogs.MessageLog(ex, "Method [FDictionary.CopyRecordDictoinary]");
            }
        }

        /// <summary>
        /// Removing record dictionary
        /// </summary>
        private void RemoveRecordDictionary()
        {
            try
            {
                if (!Database.DatabaseManager.TestConnection())
                {
                    return;
                }
                // When IsChangeDictionary is false, nothing is removed and no message is shown.
                if (!this.IsChangeDictionary)
                {
                    return;
                }
                // Deletion is refused while any open form is named "FOperations", matched by the
                // form's Name string, and a warning is logged instead.
                if (Application.OpenForms.Cast<Form>().Any(form => form.Name == "FOperations"))
                {
                    AppLogs.MessageLog(Lang.ЗапрещеноУдалятьПозициюИзСправочникаЕслиИмеетсяОткрытаяВкладкаСОперацией, ELogStatus.Warning, true);
                    return;
                }

                if (this.bsDictionary.Current == null)
                {
                    return;
                }

                // The role is chosen the same way as in the copy method. Here CheckAccess gets no
                // user ID argument.
                int roleID = (TypeData == (int)ECodeDataType.Users ? ((User_v3)this.bsDictionary.Current).RoleID : CurrentSettings_v2.ActiveUser.RoleID);

                if (!AccessValidating.CheckAccess(roleID, this.TypeData, (int)TypesChanges.Remove))
                    return;

                // Every case asks a yes/no confirmation and then calls Remove on the bound record
                // itself. A No answer or a false result from Remove ends the method without
                // re-selecting a row or refreshing. A TypeData with no case skips straight to the
                // refresh.
                switch (TypeData)
                {
                    case (int)ECodeDataType.Users:
                        {
                            User_v3 user = (User_v3)this.bsDictionary.Current;
                            if (System.Windows.Forms.MessageBox.Show(Lang.ВыДействительноХотитеУдалитьПользователя, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                return;
                            }

                            if (!user.Remove())
                            {
                                return;
                            }

                            break;
                        }

                    case (int)ECodeDataType.Objects:
                        {
                            Object_v3 obj = (Object_v3)this.bsDictionary.Current;
                            if (System.Windows.Forms.MessageBox.Show(Lang.ВыДействительноХотитеУдалитьОбъект, Lang.Внимание, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                            {
                                return;
                            }

                            if (!obj.Remove())
                            {
                                return;
                            }

                            break;
                        }

                    case (int)ECodeDataType.Organizations:
                        {
                            Organization_v3 organization = (Organization_v3)this.bsDictionary.Current;
                            if (MessageBox.Show(this, Lang.ВыДействительноХотитеУдалитьЗаписьИзСправочника, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                return;
                            }

                            if (!organization.Remove())
                            {
                                return;
                            }

                            break;
                        }

                    case (int)ECodeDataType.Partners:
                        {
                            Partner_v3 partner = (Partner_v3)this.bsDictionary.Current;
                            if (System.Windows.Forms.MessageBox.Show(Lang.ВыДействительноХотитеУдалитьПартнёра, Lang.Внимание, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                            {
                                return;
                            }

                            if (!partner.Remove())
                            {
                                return;
                            }

                            break;
                        }

                    case (int)ECodeDataType.Goods:
                        {
                            Good_v3 good = (Good_v3)this.bsDictionary.Current;
                            // Only the goods prompt names the record, by formatting its
                            // DisplayName into the message.
                            if (System.Windows.Forms.MessageBox.Show(string.Format(Lang.ВыДействительноХотитеУдалитьТовар, good.DisplayName), Lang.Внимание, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                            {
                                return;
                            }

                            if (!good.Remove())
                            {
                                return;
                            }

                            // Удаляем штрихкоды, которые указывают на данный товар
                            List<GoodBarcode> barcodesToRemove = TeltaRexData.Barcodes.Where(b => b.GoodID == good.ID).ToList();
                            // The matching barcodes are first copied into a separate list, because
                            // removing from TeltaRexData.Barcodes while enumerating a Where query
                            // over it would invalidate the enumeration.
                            for (int i = 0; i < barcodesToRemove.Count; i++)
                            {
                                TeltaRexData.Barcodes.Remove(barcodesToRemove[i]);
                            }

                            break;
                        }

                    // Tables and beer taps share the generic record prompt and pass this form as
                    // the message box owner.
                    case (int)ECodeDataType.Tables:
                        Table table = (Table)this.bsDictionary.Current;
                        if (System.Windows.Forms.MessageBox.Show(this, Lang.ВыДействительноХотитеУдалитьЗаписьИзСправочника, Lang.Внимание, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                        if (!table.Remove())
                        {
                            return;
                        }
                        break;
                    case (int)ECodeDataType.BeerTaps:
                        BeerTap beerTap = (BeerTap)this.bsDictionary.Current;
                        if (System.Windows.Forms.MessageBox.Show(this, Lang.ВыДействительноХотитеУдалитьЗаписьИзСправочника, Lang.Внимание, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                        if (!beerTap.Remove())
                        {
                            return;
                        }
                        break;
                }

                // Re-selects the grid row at the binding source's position, which assumes grid
                // rows follow bsDictionary order. A position of -1, as in an emptied list, skips
                // the selection.
                if (bsDictionary.Position != -1)
                    dgwDictionary.Rows[bsDictionary.Position].Selected = true;

                // Rebuilds the filtered list so the removed record disappears.
                FilterBuilder_v2();
            }
            catch (Exception ex)
            {
                // Failures are logged with the method name and not rethrown.
                AppLogs.MessageLog(ex, "Method [FDictionary.RemoveRecordDictionary]");
            }
        }
        #endregion Delegate

        /// <summary>
        /// The base handler runs first. Ctrl+F moves focus to the search box. Escape closes the
        /// form with a Cancel result only when TypeChange is multiply, so other modes ignore it.
        /// Ctrl+S calls the same handler as the open-selection button, passing null sender and
        /// arguments.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F && e.Control)
                ktbSearch.Focus();
            else if (e.KeyCode == Keys.Return)
            {
                // Return works in two steps. If IsFinishFilter is false, the first press only sets
                // it to true. A later press, while it is still true, calls SelectedRecords.
                if (!this.IsFinishFilter)
                    this.IsFinishFilter = true;
                else
                    SelectedRecords();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (this.TypeChange == (int)TypesChanges.multiply)
                {
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            else if (e.KeyCode == Keys.S && e.Control)
            {
                bshgSelectedOpen_Click(null, null);
            }
        }

        #region Events    
        /// <summary>
        /// Any drag entering the tree starts as Move. DragOver then narrows the effect for group
        /// drags.
        /// </summary>
        private void tvDictionary_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Событие для переноса данных из списка в группы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgwDictionary_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A mouse-down on the header row, where RowIndex is -1, starts no drag.
            if (e.RowIndex == -1)
                return;

            // Only single left clicks start a drag, so a double-click reaches the grid's other
            // handling without starting a drag.
            if (e.Button == MouseButtons.Left && e.Clicks != 2)
            {
                // No drag starts on the IsChecked column, so clicking there can toggle the
                // checkbox.
                if (this.dgwDictionary.Columns[e.ColumnIndex].DataPropertyName.Equals("IsChecked"))
                    return;

                // The payload joins the ID cells of the selected rows in SelectedRows order, for
                // example "12, 15, 20", and is empty if no row is selected. The name of the tree's
                // selected group is saved here because the drop confirmation reads it.
                string dragValue = "";
                this.SelectedGroupName = tvDictionary.SelectedNode.Text;
                foreach (DataGridViewRow row in dgwDictionary.SelectedRows)
                {
                    if (dragValue=="")                        
                        dragValue = row.Cells["ID"].Value.ToString();
                    else
                        dragValue = dragValue + ", " + row.Cells["ID"].Value.ToString();
                }

                //выделяем id выдленных строк и отпраляем
                dgwDictionary.DoDragDrop(dragValue, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Walks the dragging node's subtree recursively and returns false as soon as any
        /// descendant's Tag equals hoveringNodeID, so a group cannot be dropped into its own
        /// branch. A leaf returns true at once. For example, dragging A with child B whose child
        /// has Tag 9, while hovering 9, returns false through the recursion into B. Every
        /// descendant Tag is cast to int.
        /// </summary>
        private bool CheckDraggingNode(TreeNode draggingNode, int hoveringNodeID)
        {
            if (draggingNode.FirstNode == null)
                return true;

            for (int i = 0; i < draggingNode.Nodes.Count; i++)
            {
                if ((int)draggingNode.Nodes[i].Tag == hoveringNodeID)
                {
                    return false;
                }
                else if (draggingNode.Nodes[i].Nodes.Count != 0)
                {
                    if (!CheckDraggingNode(draggingNode.Nodes[i], hoveringNodeID))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Событие которое обрабатывает перенос групп в другие группы.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDictionary_DragDrop(object sender, DragEventArgs e)
        {
            // A TreeNode payload means a group is being moved inside the tree. Anything else is
            // the text ID list started from the grid.
            if (e.Data.GetData(typeof(TreeNode)) is TreeNode)
            {
                #region Перемещение групп

                // The effect here is the one last set by DragOver, which may be None.
                if (e.Effect != DragDropEffects.Move)
                    return;

                TreeNode draggingNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

                if (draggingNode == null)
                {
                    return;
                }

                int draggingNodeID;
                // The Tag is parsed through its string form, and a failed parse leaves 0. ID 1 is
                // rejected with the service-group warning before any question is asked.
                int.TryParse(draggingNode.Tag.ToString(), out draggingNodeID);

                if (draggingNodeID == 1)
                {
                    AppLogs.MessageLog(Lang.НеВозможноПереместитьСлужебнуюГруппу, ELogStatus.Warning, true);
                    return;
                }

                if (MessageBox.Show(string.Format(Lang.ДействительноХотитеИзменитьРасположениеГруппы, draggingNode.Text), Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                // GetHoveringNode gets the screen coordinates from the event. A null result means
                // the group was dropped on empty space, so its parent becomes 0, the root. The
                // database is updated first, and the tree changes only when UpdateGroupPosition
                // returns a nonzero count. The node goes in at root index 1, after whatever
                // occupies index 0.
                TreeNode hoveringNode = GetHoveringNode(e.X, e.Y);

                if (hoveringNode == null)
                {
                    if (DictionaryGroups.UpdateGroupPosition((ECodeDataType)this.TypeData, draggingNodeID, 0) == 0)
                    {
                        return;
                    }

                    draggingNode.Remove();

                    tvDictionary.Nodes.Insert(1, draggingNode);

                    // FullPath is read after the node is reinserted, so the logged path is its new
                    // position at the root.
                    ApplicationLog.AddRecord(string.Format(Lang.ГруппаIDРасполагаласьПоПутиИБылаПеремещенаВКореньДерева, draggingNode.Text, draggingNode.Tag, draggingNode.FullPath), ELogStatus.Information, "TeltaRex Commerce");

                    return;
                }

                int hoveringNodeID;
                int.TryParse(hoveringNode.Tag.ToString(), out hoveringNodeID);

                // Both paths are captured before the node is moved, so the log records the group's
                // former location.
                string beginPath = draggingNode.FullPath;
                string endPath = hoveringNode.FullPath;

                // A deeper dragging node cannot be an ancestor of the target, so the subtree check
                // is needed only when its level is the same or shallower. In this branch the node
                // is inserted among the target's children at the target's own Index + 1. In the
                // other branch it is inserted as the target's first child.
                if (draggingNode.Level <= hoveringNode.Level)
                {
                    if (!CheckDraggingNode(draggingNode, (int)hoveringNode.Tag))
                    {
                        return;
                    }

                    // As at the root, the tree is changed only after the database update reports a
                    // nonzero result.
                    if (DictionaryGroups.UpdateGroupPosition((ECodeDataType)this.TypeData, draggingNodeID, hoveringNodeID) == 0)
                    {
                        return;
                    }

                    draggingNode.Remove();
                    hoveringNode.Nodes.Insert(hoveringNode.Index + 1, draggingNode);
                }
                else
                {
                    if (DictionaryGroups.UpdateGroupPosition((ECodeDataType)this.TypeData, draggingNodeID, hoveringNodeID) == 0)
                    {
                        return;
                    }

                    draggingNode.Remove();
                    hoveringNode.Nodes.Insert(0, draggingNode);
                }

                ApplicationLog.AddRecord(string.Format(Lang.ГруппаIDРасполагаласьПоПутиИБылаПеремещенаВID, draggingNode.Text, draggingNode.Tag, beginPath, endPath, hoveringNode.Tag), ELogStatus.Information, "TeltaRex Commerce");

                #endregion Перемещение групп
            }
            else
            {
                #region Перемещение товара

                // The target group is the tree's selected node, which DragOver keeps set to the
                // node under the cursor during record drags. dataNames is the comma-separated ID
                // string built when the drag started in the grid.
                int targetItemID = (int)this.tvDictionary.SelectedNode.Tag;
                string targetItemName = this.tvDictionary.SelectedNode.Text;
                string dataNames = e.Data.GetData(DataFormats.Text).ToString();
                if (MessageBox.Show(string.Format(Lang.ДействительноХотитеПеренестиДанныеИзГруппыВГруппу, SelectedGroupName, targetItemName), Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // The ID string is passed unchanged. A zero result skips the log, the reload and
                // the refresh.
                if (DictionaryGroups.UpdateGroupsRecords((ECodeDataType)TypeData, targetItemID, dataNames) == 0)
                    return;

                ApplicationLog.AddRecord(string.Format(Lang.БылоВыполненоПеремещениеИзГруппыВГруппуДляСправочника, this.SelectedGroupName, targetItemName, this.Text), ELogStatus.Information, "TeltaRex Commerce");

                // Reloads the cached data for the current dictionary so the refreshed list shows
                // the new grouping. Goods reload quantities for ObjectID and goods for
                // PriceGroupID.
                switch ((ECodeDataType)TypeData)
                {
                    case ECodeDataType.Users: User_v3.GetUsers(); break;
                    case ECodeDataType.Objects: Object_v3.GetObjects(); break;
                    case ECodeDataType.Organizations: Organization_v3.GetOrganizations(); break;
                    case ECodeDataType.Partners: Partner_v3.GetAll(); break;
                    case ECodeDataType.Goods:
                        GoodStore.GetQuantities_v2(ObjectID);
                        TeltaRexData.LoadGoods(this.PriceGroupID);
                        break;
                    case ECodeDataType.Tables: Table.GetTables_v2(); break;
                    case ECodeDataType.BeerTaps: BeerTap.GetAll(); break;
                }

                FilterBuilder_v2();

                #endregion Перемещение товара
            }
        }

        private void tvDictionary_DragOver(object sender, DragEventArgs e)
        {
            // Scrolls the tree on every drag-over event so targets beyond the visible area can be
            // reached.
            GlobalCommon.Scroll(this.tvDictionary);

            if (e.Data.GetData(typeof(TreeNode)) is TreeNode)
            {
                // Users in the Консультант role cannot move groups. Record drags are not blocked
                // here.
                if (CurrentSettings_v2.ActiveUser.RoleID == (int)ERoleName.Консультант)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                TreeNode hoveringNode = GetHoveringNode(e.X, e.Y);
                TreeNode draggingNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

                // Move is allowed onto a different node that is not the dragging node's current
                // parent, because dropping a node on its own parent would not move it. The hovered
                // node is selected as feedback. Descendant targets pass this test and are rejected
                // only on drop. Empty space also gets Move, which means a move to the root.
                if (hoveringNode != null && hoveringNode != draggingNode && draggingNode != hoveringNode.Parent)
                {
                    e.Effect = DragDropEffects.Move;
                    hoveringNode.TreeView.SelectedNode = hoveringNode;
                }
                else if (hoveringNode == null && draggingNode != null)
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                // For record drags the node under the cursor is selected and expanded. The drop
                // handler reads that selection as the target, and the effect stays as set on drag
                // enter.
                Point pt = this.tvDictionary.PointToClient(new Point(e.X, e.Y));
                TreeNode hoveringNode = this.tvDictionary.GetNodeAt(pt);
                if (hoveringNode != null)
                {
                    this.tvDictionary.SelectedNode = hoveringNode;
                    hoveringNode.Expand();
                }
            }
        }

        private void FilterCheck_Click(object sender, EventArgs e)
        {
            // Any filter option click rebuilds the filtered list.
            FilterBuilder_v2();
        }

        private void pbPreview_Click(object sender, EventArgs e)
        {
            // Without a preview image the click does nothing. Otherwise the image opens in a modal
            // viewer.
            if (this.pbPreview.Image == null)
            {
                return;
            }

            FImageShow form = new FImageShow(this.pbPreview.Image);
            form.ShowDialog(this);
        }

        /// <summary>
        /// Изменяет статус объекта в справочнике 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeStatusVisible_Click(object sender, EventArgs e)
        {
            // The new status comes from the clicked menu item's Tag, converted to int, so the
            // sender must be a ToolStripMenuItem. Available picks the make-available prompt, and
            // any other status picks the hide prompt.
            EDictionaryStatus status = (EDictionaryStatus)Convert.ToInt32((sender as ToolStripMenuItem).Tag);
            string message = (status == EDictionaryStatus.Available ? Lang.ВыДействительноХотитеСделатьЗаписиДоступными : Lang.ВыДействительноХотитеСкрытьЗаписи);

            // The request is logged before the confirmation, so it is recorded even when the user
            // answers No.
            ApplicationLog.AddRecord(AppLogs.MessageLog(message, ELogStatus.Information), ELogStatus.Information, "TeltaRex Commerce");

            if (System.Windows.Forms.MessageBox.Show(message, Lang.Внимание, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // The MassChangeDictionaries setting, which defaults to true, chooses between changing
            // every selected grid row and changing only the current record.
            if (Configuration_v2.GetBool("MassChangeDictionaries", true))
            {
                foreach (DataGridViewRow row in this.dgwDictionary.SelectedRows)
                {
                    // The grid row index is used directly as the bsDictionary index, which relies
                    // on the two sharing the same order. The active user's own record is skipped
                    // silently here, while single mode reports it with a message.
                    IDictionary_v2 iDictionary = (IDictionary_v2)this.bsDictionary[row.Index];
                    if (iDictionary == null)
                    {
                        continue;
                    }

                    if (iDictionary is User_v3 && iDictionary.ID == CurrentSettings_v2.ActiveUser.ID)
                    {
                        continue;
                    }

                    // The status is set inside an edit. If UpdateStatus fails, CancelEdit restores
                    // the old in-memory value and the loop moves on to the next row. On success,
                    // EndEdit commits it.
                    iDictionary.BeginEdit();
                    iDictionary.Status = (int)status;

                    if (!iDictionary.UpdateStatus())
                    {
                        iDictionary.CancelEdit();
                        continue;
                    }

                    iDictionary.EndEdit();
                }
            }
            else
            {
                IDictionary_v2 dictionary = (IDictionary_v2)this.bsDictionary.Current;

                if (dictionary is User_v3 && dictionary.ID == CurrentSettings_v2.ActiveUser.ID)
                {
                    AppLogs.MessageLog("Нельзя изменить состояние активного пользователя.", ELogStatus.Information, true);
                    return;
                }

                dictionary.BeginEdit();
                dictionary.Status = (int)status;

                if (!dictionary.UpdateStatus())
                {
                    dictionary.CancelEdit();
                    // After a failed update the current item is reset, so the grid shows the
                    // restored status again.
                    this.bsDictionary.ResetCurrentItem();
                    return;
                }

                dictionary.EndEdit();
            }

            // The list is refreshed and the confirmation logged only after a Yes answer, in either
            // mode.
            FilterBuilder_v2();
            ApplicationLog.AddRecord(AppLogs.MessageLog(Lang.ПользовательПодтвердилДействие, ELogStatus.Information), ELogStatus.Information, "TeltaRex Commerce");
        }

        private void tsmiVatsGroups_Click(object sender, EventArgs e)
        {
            if (!Database.DatabaseManager.TestConnection())
            {
                return;
            }

            // TypeData is set before ShowDialog so the special dictionary opens on VAT groups.
            using (FDictionarySpecial form = new FDictionarySpecial())
            {
                form.Text = Lang.ГруппыНДС;
                form.TypeData = ECodeDataType.VatsGroups;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Мы берём выбранный элемент, для контекстного меню в одну или другую сторону
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiFavourites_Click(object sender, EventArgs e)
        {
            Good_v3 good = (Good_v3)this.bsDictionary.Current;

            if (good == null)
            {
                return;
            }

            // The toggle sets Favourites back to Available and sets any other status to
            // Favourites, including a hidden one.
            int status = good.Status == (int)EDictionaryStatus.Favourites ? (int)EDictionaryStatus.Available : (int)EDictionaryStatus.Favourites;

            good.BeginEdit();
            good.Status = status;

            // A failed update reverts the edit and resets the current item so the grid shows the
            // old status.
            if (!good.UpdateStatus())
            {
                good.CancelEdit();
                this.bsDictionary.ResetCurrentItem();
                return;
            }

            good.EndEdit();
        }

        private void tsmiPricesGroups_Click(object sender, EventArgs e)
        {
            if (!Database.DatabaseManager.TestConnection())
            {
                return;
            }

            // Opens the data list for price groups as a modal dialog that is disposed when it
            // closes.
            using (FDataList form = new FDataList(ECodeDataType.Group))
            {
                form.ShowDialog(this);
            }
        }

        private void cmsGroups_Opening(object sender, CancelEventArgs e)
        {
            // Outside the goods dictionary the group properties item, its separator and the
            // preview options are hidden. For goods, only the preview options' visibility is set
            // here, to true when the active role's ID is at or below Оператор.
            if (this.TypeData != (int)ECodeDataType.Goods)
            {
                this.tsmiProperiesGroup.Visible = false;

                this.tsmiGroupLine2.Visible = false;
                this.tsmiPreviewOptionsGroups.Visible = false;
            }
            else
            {
                this.tsmiPreviewOptionsGroups.Visible = (CurrentSettings_v2.ActiveUser.RoleID <= (int)ERoleName.Оператор);
            }
        }

        /// <summary>
        /// Вызывает меню редактирования данных о группе.
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие.</param>
        /// <param name="e">Данные события.</param>
        private void tsmiProperiesGroup_Click(object sender, EventArgs e)
        {
            // The selected group's Tag is stored in CurrentNode and passed with the node text to
            // the group editor. The tree is not refreshed after the editor closes.
            this.CurrentNode = (int)this.tvDictionary.SelectedNode.Tag;

            using (FGoodsGroupEdit form = new FGoodsGroupEdit(this.CurrentNode, this.tvDictionary.SelectedNode.Text))
            {
                form.ShowDialog(this);
            }
        }

        private void tsmiUserAccess_Click(object sender, EventArgs e)
        {
            if (!Database.DatabaseManager.TestConnection())
            {
                return;
            }

            // An empty list shows an information message instead of the access form.
            if (this.bsDictionary.Count == 0)
            {
                AppLogs.MessageLog(Lang.ВДаннойГруппеНетДоступныхПользователейДляНастройкиПравДоступа, ELogStatus.Information, true);
                return;
            }

            // Reloads all configuration values before the access form opens.
            Configuration_v2.GetAll();

            using (FUserAccess form = new FUserAccess())
            {
                form.ShowDialog(this);
            }
        }
        #endregion Events

        private void FDictionary_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If bsSelect holds picked items that have not been transferred, the user must confirm
            // closing. Any answer other than Yes cancels the close and keeps the form open.
            if (bsSelect.Count > 0 && !this.isSelectDataFinish)
            {
                if (MessageExtra.ShowQuestion(this,
                    Lang.ЗакрытьСправочник, 
                    Lang.ЗакрытьСправочникБезПереносаПозицийИзПодбораВОперацию,
                    Lang.ДаЗакрыть, 
                    Lang.СправочникБудетЗакрытИДанныеНеПопадутВОперацию, 
                    Lang.НетОставитьОткрытым, 
                    Lang.СправочникОстанетсяОткрытымИВыСможетеПодтвердитьПереносПозицийВОперацию, 
                    "", 
                    "", 
                    Lang.ВыбранныеПозицииВПодбореНеПопадутВОперацию, 
                    "") != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }               

            // Serializing runs on every close that goes ahead, whether or not the question was
            // asked.
            Serializing();
        }
    }
}
