/*
 * Rebuilds the dictionary grid's row list from the in-memory collection that matches TypeData, and
 * opens the add and edit dialogs for its records. FilterBuilder_v2 collects conditions into a
 * DynamicFilterBuilder: status, group or tag, search text and type-specific extras. It runs the
 * resulting Dynamic LINQ expression over the collection, keeps only the rows in searchIds when
 * that set is given, and binds the result to bsDictionary. AddRecordDictoinary and
 * EditRecordDictionary save the grid's sort column and direction into tempPropertyDescriptor and
 * tempSortDirection, show the record's form, and then refresh through TextBoxSearch_v2, so the
 * rebuilt list is sorted the same way again. The recursive TreeView helpers look for duplicate
 * group names and select a group node by its ID.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Windows.Forms;
using Krypton.Toolkit;
using ZalvaLio.SpecialMethods;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.Components;
using LormeVan.Database;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.UI.Components;
using LormeVan.UI.Dictionaries.FormsEdit;
namespace LormeVan.UI
{
    public partial class FDictionary : TeltaRexForm
    {
        /// <summary>
        /// Returns true once bsDictionary holds the filtered list, and false when TypeData has no
        /// list here or when anything throws. When searchIds is non-null the text search is skipped
        /// and the rows are narrowed by ID after the query, so searchIds and searchText are
        /// alternatives, not combined.
        /// </summary>
        private bool FilterBuilder_v2(int groupID = 0, string searchText = "",
    System.Collections.Generic.HashSet<int> searchIds = null)
        {
            try
            {
                // With the show-hide button checked, rows with Status 0 are included; otherwise
                // only Status > 0 is shown.
                bool showDisabled = bsaShowHide.Checked == ButtonCheckState.Checked;
                // Missing settings (serData or its FormDictionary null) count as searching within
                // groups, which ApplyGroupAndTagsFilter uses to decide whether the group condition
                // still applies while text is typed.
                bool isFindWithGroups =
                    serData == null ||
                    serData.FormDictionary == null ||
                    serData.FormDictionary.IsFindWithGroups;

                // 1) БАЗОВЫЙ ФИЛЬТР ПО СТАТУСУ + ГРУППЕ + ТЕГАМ
                var filterBuilder = new DynamicFilterBuilder()
                    .AddAnd(showDisabled ? "Status >= 0" : "Status > 0");

                // Adds a tag or group condition, or nothing; see ApplyGroupAndTagsFilter for when
                // each applies.
                ApplyGroupAndTagsFilter(filterBuilder, groupID, isFindWithGroups);

                // 2) ПОИСК ПО ТЕКСТУ/searchIds
                if (searchIds == null)
                    filterBuilder.AddSearch(searchText);

                // 3) ДОПОЛНИТЕЛЬНЫЕ УСЛОВИЯ ПО ТИПУ СПРАВОЧНИКА
                switch ((ECodeDataType)TypeData)
                {
                    case ECodeDataType.Goods:
                        // IsFilterQuantity adds a stock condition, so goods with zero or negative
                        // Quantity are left out.
                        if (IsFilterQuantity)
                            filterBuilder.AddAnd("Quantity > 0");

                        // specialFilter is handed to ReplaceAll only after the status, group,
                        // search and quantity conditions were added, so whatever ReplaceAll does
                        // applies to all of them; the type-ID filter is added after it and is not
                        // affected.
                        if (!string.IsNullOrWhiteSpace(specialFilter))
                            filterBuilder.ReplaceAll(specialFilter);

                        // Goods number their type menu items from 1, partners from 0;
                        // GetCheckedTypeIds turns the checked items into these IDs.
                        filterBuilder.AddTypeIdFilter(GetCheckedTypeIds(1));
                        break;

                    case ECodeDataType.Partners:
                        filterBuilder.AddTypeIdFilter(GetCheckedTypeIds(0));
                        break;
                }

                // Итоговое выражение для Dynamic.LINQ
                var lambdaWhere = filterBuilder.Build();

                // Lets the dynamic expression call Equals and ToString on object-typed members,
                // which the string filters built above may need when they compare values.
                var config = new ParsingConfig { AllowEqualsAndToStringMethodsOnObject = true };

                // Mono's CurrencyManager keeps its position when the list is replaced by a shorter
                // one, and then throws on drawing and on every move: the position waits on the first
                // row and comes back within the new list.
                int position = bsDictionary.Position;
                // The old position is kept in position and is restored below only if the new list
                // has rows.
                if (position > 0)
                    bsDictionary.Position = 0;

                // 4) ПРИМЕНЕНИЕ ФИЛЬТРА + ДОП фильтрация под конкретные справочники
                switch ((ECodeDataType)TypeData)
                {
                    // Each case below follows the same steps: query the typed collection with the
                    // expression, apply the searchIds narrowing, then wrap the result in a
                    // FilteredBindingList of that type as the grid's new data source.
                    case ECodeDataType.BeerTaps:
                        {
                            var sourceList = TeltaRexData.BeerTaps
                                .AsQueryable()
                                .Where(config, lambdaWhere)
                                .ToList();

                            // Every record type is narrowed on its ID property.
                            var filtered = FilterBySearchIds(
                                sourceList,
                                searchIds,
                                item => item.ID
                            );

                            // Replacing DataSource makes the grid show only this list; the
                            // previous list object is no longer bound.
                            bsDictionary.DataSource = new FilteredBindingList<BeerTap>(filtered);
                            break;
                        }

                    case ECodeDataType.Tables:
                        {
                            var sourceList = TeltaRexData.Tables
                                .AsQueryable()
                                .Where(config, lambdaWhere)
                                .ToList();

                            var filtered = FilterBySearchIds(
                                sourceList,
                                searchIds,
                                item => item.ID
                            );

                            bsDictionary.DataSource = new FilteredBindingList<Table>(filtered);
                            break;
                        }

                    case ECodeDataType.Organizations:
                        {
                            var sourceList = TeltaRexData.Organizations
                                .AsQueryable()
                                .Where(config, lambdaWhere)
                                .ToList();

                            var filtered = FilterBySearchIds(
                                sourceList,
                                searchIds,
                                item => item.ID
                            );

                            bsDictionary.DataSource = new FilteredBindingList<Organization_v3>(filtered);
                            break;
                        }

                    case ECodeDataType.Users:
                        {
                            var sourceList = TeltaRexData.Users
                                .AsQueryable()
                                .Where(config, lambdaWhere)
                                .ToList();

                            var filtered = FilterBySearchIds(
                                sourceList,
                                searchIds,
                                item => item.ID
                            );

                            bsDictionary.DataSource = new FilteredBindingList<User_v3>(filtered);
                            break;
                        }

                    case ECodeDataType.Objects:
                        {
                            var sourceList = TeltaRexData.Objects
                                .AsQueryable()
                                .Where(config, lambdaWhere)
                                .ToList();

                            var filtered = FilterBySearchIds(
                                sourceList,
                                searchIds,
                                item => item.ID
                            );

                            bsDictionary.DataSource = new FilteredBindingList<Object_v3>(filtered);
                            break;
                        }

                    case ECodeDataType.Partners:
                        {
                            var sourceList = TeltaRexData.Partners
                                .AsQueryable()
                                .Where(config, lambdaWhere)
                                .ToList();

                            var filtered = FilterBySearchIds(
                                sourceList,
                                searchIds,
                                item => item.ID
                            );

                            bsDictionary.DataSource = new FilteredBindingList<Partner_v3>(filtered);
                            break;
                        }

                    case ECodeDataType.Goods:
                        {
                            // Goods get a second, non-dynamic pass below, after the ID narrowing.
                            var sourceList = TeltaRexData.Goods
                                .AsQueryable()
                                .Where(config, lambdaWhere)
                                .ToList();

                            var filtered = FilterBySearchIds(
                                sourceList,
                                searchIds,
                                item => item.ID
                            );

                            // Группы без контроля остатка: показываем только товары с остатком
                            if (isOpenFront && !CurrentSettings_v2.GoodsGroupsNotQuantity.Equals("0"))
                            {
                                // GoodsGroupsNotQuantity is a comma-separated list of group IDs,
                                // with the value "0" meaning that no groups are listed. Each entry
                                // is compared as an exact string with GroupID.ToString().
                                var groups = CurrentSettings_v2.GoodsGroupsNotQuantity.Split(',');

                                // Keeps a good if its group is not in the list, or if it is in the
                                // list and has Quantity > 0. Example with "2,5": a good in group 5
                                // with Quantity 0 is dropped, one in group 5 with Quantity 3
                                // stays, and one in group 3 with Quantity 0 stays. The pass only
                                // runs when isOpenFront is set.
                                filtered = filtered
                                    .Where(g =>
                                        (groups.Any(s => s == g.GroupID.ToString()) && g.Quantity > 0) ||
                                        !groups.Any(s => s == g.GroupID.ToString()))
                                    .ToList();
                            }

                            bsDictionary.DataSource = new FilteredBindingList<Good_v3>(filtered);
                            break;
                        }

                    default:
                        // Types without a list here, such as Equipment, return false; by this
                        // point the position may already have been moved to 0 and it is not
                        // restored.
                        return false;
                }
                // An empty list has no row to return to, so the old position is kept only when at
                // least one row exists.
                if (position > 0 && bsDictionary.Count > 0)
                    bsDictionary.Position = position;

                // 5) СОРТИРОВКА
                if (tempPropertyDescriptor != null)
                {
                    // Re-applies the sort that Add or Edit saved before the dialog, so after a
                    // refresh rows keep the order the user picked in the grid.
                    bsDictionary.ApplySort(tempPropertyDescriptor, tempSortDirection);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure in parsing, querying or binding is logged as Critical and reported
                // to the caller as false instead of being thrown.
                AppLogs.MessageLog(ex,
                    "Method [FDictionary.FilterBuilder_v2]",
                    ELogStatus.Critical,
                    false, true);
                return false;
            }
        }

        /// <summary>
        /// Returns items itself when searchIds is null, a new empty list when the set is empty, and
        /// otherwise the items whose ID is in the set, in their original order. Example: IDs 1, 3
        /// and 5 with searchIds {3, 7} give the single item with ID 3.
        /// </summary>
        private static System.Collections.Generic.List<TItem> FilterBySearchIds<TItem>(
System.Collections.Generic.List<TItem> items,
System.Collections.Generic.HashSet<int> searchIds,
System.Func<TItem, int> getId)
        {
            if (searchIds == null)
                return items;

            if (searchIds.Count == 0)
                return new System.Collections.Generic.List<TItem>();

            return items
                .Where(item => searchIds.Contains(getId(item)))
                .ToList();
        }

        /// <summary>
        /// A visible tag list overrides the group tree: only the selected tag is filtered, and no
        /// group condition is added even when no tag is selected.
        /// </summary>
        private void ApplyGroupAndTagsFilter(DynamicFilterBuilder filterBuilder, int groupID, bool isSeachWithGroups)
        {
            if (klbTags.Visible)
            {
                if (klbTags.SelectedValue != null)
                {
                    // The selected tag is placed inside a string literal in the expression, so a
                    // tag that contains a double quote would change how the expression parses.
                    filterBuilder.AddAnd($"Tags.Contains(\"{klbTags.SelectedValue}\")");

                }
                return;
            }

            // The group condition is used only when the visible-groups menu item is checked and
            // DuplicateGoodsFilter is blank. When the search does not run within groups, it is
            // also needed that the search box is empty, so typed text searches across all groups.
            bool checkedGroups = false;

            if (!isSeachWithGroups && ktbSearch.TextLength == 0)
            {
                checkedGroups = kcmiVisibleGroups.Checked && string.IsNullOrWhiteSpace(DuplicateGoodsFilter);
            }
            else if (isSeachWithGroups)
            {
                checkedGroups = kcmiVisibleGroups.Checked && string.IsNullOrWhiteSpace(DuplicateGoodsFilter);
            }

            if (!checkedGroups)
                return;

            // groupID 0 means "use the tree's selected group", which requires a selected node
            // whose Tag holds the group ID; a non-zero groupID overrides it.
            if (groupID == 0)
                filterBuilder.AddAnd($"GroupID = {tvDictionary.SelectedNode.Tag}");
            else
                filterBuilder.AddAnd($"GroupID = {groupID}");
        }

        /// <summary>
        /// Maps checked menu items to IDs by position, counting from startIndex. Example: items
        /// checked, unchecked, checked with startIndex 1 give [1, 3]. The menu order therefore has
        /// to match the type numbering.
        /// </summary>
        private System.Collections.Generic.List<int> GetCheckedTypeIds(int startIndex)
        {
            var result = new System.Collections.Generic.List<int>();
            int counter = startIndex;

            // Only the first item group of kcmiTypes is read, and every entry in it is cast to
            // KryptonContextMenuItem.
            foreach (KryptonContextMenuItemBase oitem in ((KryptonContextMenuItems)kcmiTypes.Items[0]).Items)
            {

                if (((KryptonContextMenuItem)oitem).Checked)
                    result.Add(counter);

                counter++;
            }

            return result;
        }

        /// <summary>
        /// Walks all descendants of treeNode and sets isExistNodeName when a node's text equals
        /// Search and its Index differs from IndexNode. Index is the position within the node's own
        /// parent, so a node at the same index under another parent still counts as a match. It
        /// never clears the flag, so call it through CallRecursive.
        /// </summary>
        private void PrintRecursive(System.Windows.Forms.TreeNode treeNode, string Search, int IndexNode)
        {
            foreach (TreeNode tn in treeNode.Nodes)
            {
                if (tn.Text == Search && tn.Index != IndexNode)
                {
                    isExistNodeName = true;
                    // Returning ends only this level; callers above keep looping, but the flag
                    // stays true.
                    return;
                }
                else
                    PrintRecursive(tn, Search, IndexNode);
            }

        }
        /// <summary>
        /// Clears isExistNodeName and then checks every root and descendant, so afterwards the flag
        /// tells whether another node already carries the name Search.
        /// </summary>
        private void CallRecursive(TreeView treeView, string Search, int IndexNode)
        {
            isExistNodeName = false;
            foreach (TreeNode n in treeView.Nodes)
            {
                if (n.Text == Search && n.Index != IndexNode)
                {
                    isExistNodeName = true;
                    return;
                }
                else
                    PrintRecursive(n, Search, IndexNode);
            }
        }

        /// <summary>
        /// Selects the first descendant whose Tag equals GroupID. Every Tag is unboxed as int, so a
        /// node with a null or non-int Tag throws.
        /// </summary>
        private void GroupChildRecursive(System.Windows.Forms.TreeNode treeNode, int GroupID)
        {
            foreach (TreeNode tn in treeNode.Nodes)
            {
                if ((int)tn.Tag == GroupID)
                {
                    tvDictionary.SelectedNode = tn;
                    return;
                }
                else
                    GroupChildRecursive(tn, GroupID);

            }
        }
        /// <summary>
        /// Does nothing while the tree is hidden; otherwise it searches the roots, then their
        /// subtrees, and selects the node for GroupID. When no node matches, the selection is left
        /// as it was.
        /// </summary>
        private void CallGroupRecursive(TreeView treeView, int GroupID)
        {
            if (!treeView.Visible)
                return;

            foreach (TreeNode n in treeView.Nodes)
            {
                if ((int)n.Tag == GroupID)
                {
                    tvDictionary.SelectedNode = n;
                    return;
                }
                else
                    GroupChildRecursive(n, GroupID);
            }
        }


        /// <summary>
        /// Добавление записи в справочник
        /// </summary>
        private void AddRecordDictoinary()
        {
            // Nothing happens unless the database answers, the dictionary may be changed, the
            // active user's role may create this type, and a group node with a Tag is selected;
            // the new record gets that group's ID.
            try
            {
                if (!DatabaseManager.TestConnection()) return;
                if (!IsChangeDictionary) return;
                if (!AccessValidating.CheckAccess(CurrentSettings_v2.ActiveUser.RoleID, TypeData, (int)TypesChanges.Создание)) return;
                if (tvDictionary.SelectedNode.Tag == null) return;

                int GroupID = (int)tvDictionary.SelectedNode.Tag;

                TypesChanges type = TypesChanges.Создание;

                // The current sort is saved so that FilterBuilder_v2 can restore it after
                // TextBoxSearch_v2 rebuilds the list.
                tempPropertyDescriptor = bsDictionary.SortProperty;
                tempSortDirection = bsDictionary.SortDirection;

                int index = -1;

                switch ((ECodeDataType)TypeData)
                {
                    case ECodeDataType.Users:
                        User_v3 m1 = new User_v3();
                        m1.GroupID = GroupID;
                        using (FUsersEdit f = new FUsersEdit(m1, type))
                        {
                            // break inside the using block leaves the switch and disposes the
                            // form; the list is refreshed only when the dialog returns OK.
                            if (f.ShowDialog(this) != DialogResult.OK)
                                break;
                            TextBoxSearch_v2(0);
                        }
                        break;
                    case ECodeDataType.Objects:
                        Object_v3 m2 = new Object_v3();
                        m2.GroupID = GroupID;
                        using (FObjectsEdit f = new FObjectsEdit(m2, type))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                                break;
                            TextBoxSearch_v2(0);
                        }
                        break;
                    case ECodeDataType.Organizations:
                        Organization_v3 m3 = new Organization_v3();
                        m3.GroupID = GroupID;
                        using (FOrganizationsEdit f = new FOrganizationsEdit(m3, type))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                                break;
                            TextBoxSearch_v2(0);

                        }
                        break;
                    case ECodeDataType.Partners:
                        Partner_v3 m4 = new Partner_v3();
                        m4.GroupID = GroupID;
                        using (FPartnersEdit f = new FPartnersEdit(m4, type))
                        {
                            // For partners, a cancelled dialog returns at once; on OK the list is
                            // refreshed and the cursor moved to the new record, if the rebuilt
                            // list contains that same object.
                            if (f.ShowDialog(this) != DialogResult.OK)
                                return;
                        }

                        TextBoxSearch_v2(0);
                        index = bsDictionary.IndexOf(m4);
                        if (index != -1)
                            bsDictionary.Position = index;
                        break;
                    case ECodeDataType.Goods:
                        Good_v3 m5 = new Good_v3();
                        m5.GroupID = GroupID;
                        // The goods form is a shared instance prepared by Init for each use, not
                        // created and disposed here. The barcode delivery scope is held only while
                        // the dialog is open.
                        FGoodsEdit gd = FGoodsEdit.Instance;
                        gd.Init(m5, type, ObjectID, PriceGroupID, "");
                        using (BarcodeInput_v2.EnterDeliveryScope(gd))
                        {
                            gd.ShowDialog(this);
                        }

                        int ind;
                        // The dialog result is not checked for goods; an ID above zero is taken as
                        // the sign that the new good was saved, and only then is the list
                        // refreshed and the row selected.
                        if (m5.ID > 0)
                        {
                            TextBoxSearch_v2(0);
                            ind = bsDictionary.IndexOf(m5);
                            if (ind != -1)
                                bsDictionary.Position = ind;
                        }
                        break;
                    case ECodeDataType.Tables:
                        Table m6 = new Table();
                        m6.GroupID = GroupID;
                        using (FTablesEdit f = new FTablesEdit(m6, type))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                                break;
                            TextBoxSearch_v2(0);
                        }
                        break;
                    case ECodeDataType.Equipment:
                        Equipment m7 = new Equipment();
                        m7.GroupID = GroupID;
                        using (FEquipmentEdit f = new FEquipmentEdit(m7, type))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                                break;
                            TextBoxSearch_v2(0);
                        }
                        break;
                    case ECodeDataType.BeerTaps:
                        var bt = new BeerTap();
                        bt.GroupID = GroupID;
                        using (var f = new FBeerTapEdit(bt))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                                break;
                            TextBoxSearch_v2(0);
                        }
                        break;

                    default:
                        // Types without an add form just refresh the list.
                        TextBoxSearch_v2(0);
                        break;
                }



            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FDictionary.AddRecordDictoinary]", ELogStatus.Critical, false, true);
            }
        }

        /// <summary>
        /// Редактирование записи в справочнике
        /// </summary>
        private void EditRecordDictionary(string redirect = "")
        {
            try
            {
                if (!DatabaseManager.TestConnection()) return;
                if (!IsChangeDictionary) return;

                int roleID;
                int userID;
                // For the user dictionary the access check uses the selected user's own role and
                // ID; for other types it uses the active user's role with user ID 0. The Current
                // row must therefore be a User_v3 when TypeData is Users.
                if (TypeData == (int)ECodeDataType.Users)
                {
                    User_v3 u = (User_v3)bsDictionary.Current;
                    roleID = u.RoleID;
                    userID = u.ID;
                }
                else
                {
                    roleID = CurrentSettings_v2.ActiveUser.RoleID;
                    userID = 0;
                }

                if (!AccessValidating.CheckAccess(roleID, TypeData, (int)TypesChanges.Change, userID))
                    return;

                // The sort is saved before the dialog so that the refresh at the end keeps the
                // grid's order.
                tempPropertyDescriptor = bsDictionary.SortProperty;
                tempSortDirection = bsDictionary.SortDirection;

                int index = -1;

                TypesChanges type = TypesChanges.Change;
                switch ((ECodeDataType)TypeData)
                {
                    case ECodeDataType.Users:
                        User_v3 m = (User_v3)bsDictionary.Current;
                        // BeginEdit lets the form change the record in place; on cancel,
                        // CancelEdit rolls the record back and ResetCurrentItem makes the grid
                        // redraw the restored row before returning.
                        m.BeginEdit();
                        using (FUsersEdit f = new FUsersEdit(m, type))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                            {
                                m.CancelEdit();
                                bsDictionary.ResetCurrentItem();
                                return;
                            }
                        }
                        // On OK the record's edit is committed here, and the binding source's edit
                        // and the list refresh follow after the switch.
                        m.EndEdit();
                        break;
                    case ECodeDataType.Objects:
                        Object_v3 m2 = (Object_v3)bsDictionary.Current;
                        m2.BeginEdit();
                        using (FObjectsEdit f = new FObjectsEdit(m2, type))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                            {
                                m2.CancelEdit();
                                bsDictionary.ResetCurrentItem();
                                return;
                            }
                        }
                        m2.EndEdit();
                        break;
                    case ECodeDataType.Organizations:
                        Organization_v3 m3 = (Organization_v3)bsDictionary.Current;
                        m3.BeginEdit();
                        using (FOrganizationsEdit f = new FOrganizationsEdit(m3, type))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                            {
                                m3.CancelEdit();
                                bsDictionary.ResetCurrentItem();
                                return;
                            }
                        }
                        m3.EndEdit();
                        break;
                    case ECodeDataType.Partners:
                        Partner_v3 m44 = (Partner_v3)bsDictionary.Current;
                        m44.BeginEdit();
                        using (FPartnersEdit f = new FPartnersEdit(m44, type))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                            {
                                m44.CancelEdit();
                                bsDictionary.ResetCurrentItem();
                                return;
                            }
                        }

                        // Partners commit both edits and refresh here, then move the cursor back
                        // to the edited record and return, skipping the common ending.
                        m44.EndEdit();
                        bsDictionary.EndEdit();

                        TextBoxSearch_v2(0);
                        index = bsDictionary.IndexOf(m44);
                        if (index != -1)
                            bsDictionary.Position = index;

                        return;
                    case ECodeDataType.Goods:
                        Good_v3 m6 = (Good_v3)bsDictionary.Current;
                        m6.BeginEdit();
                        FGoodsEdit gd = FGoodsEdit.Instance;
                        // redirect is passed only to the goods form; the other types ignore it.
                        gd.Init(m6, type, ObjectID, PriceGroupID, redirect);
                        using (BarcodeInput_v2.EnterDeliveryScope(gd))
                        {
                            if (gd.ShowDialog(this) != DialogResult.OK)
                            {
                                m6.CancelEdit();
                                bsDictionary.ResetCurrentItem();
                                return;
                            }
                        }
                        // Goods, like partners, refresh and re-select the edited row themselves
                        // and return before the common ending.
                        m6.EndEdit();
                        bsDictionary.EndEdit();

                        TextBoxSearch_v2(0);
                        index = bsDictionary.IndexOf(m6);
                        if (index != -1)
                            bsDictionary.Position = index;
                        return;
                    case ECodeDataType.Tables:

                        Table m7 = (Table)bsDictionary.Current;
                        m7.BeginEdit();
                        using (FTablesEdit f = new FTablesEdit(m7, type))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                            {
                                m7.CancelEdit();
                                bsDictionary.ResetCurrentItem();
                                return;
                            }
                        }
                        m7.EndEdit();
                        break;
                    case ECodeDataType.Equipment:
                        Equipment m8 = (Equipment)bsDictionary.Current;
                        m8.BeginEdit();
                        using (FEquipmentEdit f = new FEquipmentEdit(m8, type))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                            {
                                m8.CancelEdit();
                                bsDictionary.ResetCurrentItem();
                                return;
                            }
                        }
                        m8.EndEdit();
                        break;
                    case ECodeDataType.BeerTaps:
                        var bt = (BeerTap)bsDictionary.Current;
                        bt.BeginEdit();
                        using (var f = new FBeerTapEdit(bt))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                            {
                                bt.CancelEdit();
                                bsDictionary.ResetCurrentItem();
                                return;
                            }
                        }
                        bt.EndEdit();
                        break;
                    default:
                        // Types without an edit form fall through to the commit and refresh below
                        // without opening anything.
                        break;
                }
                // Commits any pending edit on the binding source before TextBoxSearch_v2 replaces
                // the list, so the change is not lost with the old list.
                bsDictionary.EndEdit();
                TextBoxSearch_v2(0);

            }
            catch (Exception ex)
            {
                // Errors from the dialogs or the refresh are logged as Critical; the form stays
                // open.
                AppLogs.MessageLog(ex, "Method [FDictionary.EditRecordDictionary]", ELogStatus.Critical, false, true);
            }
        }
    }
}
