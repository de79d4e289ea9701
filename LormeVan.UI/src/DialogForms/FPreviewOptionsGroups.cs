/*
 * Shows every goods group as a tree with five checkbox options and writes those options back as
 * comma-separated ID lists in the current settings. LoadGroups reads the groups and, unless common
 * group settings are on, sets each flag from whether the group's ID appears in the matching list;
 * BuildTree then nests the groups by ParentID into dgvMain, and each row keeps its group object in
 * Tag. Ticking a box updates that group and all its descendants, and a header menu sets a whole
 * column; edits stay in the group objects until saving. btnSave_Click then walks the tree and
 * calls Save once per group, setting GroupID before each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI.DialogForms
{
    public partial class FPreviewOptionsGroups : ThemeForm
    {
        /// <summary>
        /// ID of the group that Save and CheckGroup are working on; btnSave_Click assigns it before
        /// each Save call.
        /// </summary>
        int GroupID;
        /// <summary>
        /// Header menu for the checkbox columns (select all or clear the column recorded in
        /// columnIndex).
        /// </summary>
        ContextMenuStrip cms = new ContextMenuStrip();
        /// <summary>
        /// Header menu for the name column (expand or collapse the whole tree).
        /// </summary>
        ContextMenuStrip cmsTree = new ContextMenuStrip();
        /// <summary>
        /// Value that SelectAll writes into every row of the chosen column: true for select all,
        /// false for clear.
        /// </summary>
        bool isChecked;
        /// <summary>
        /// Column whose header was last right-clicked; SelectAll reads it, so the menu must be
        /// opened from that header first.
        /// </summary>
        int columnIndex;
        /// <summary>
        /// While true, dgvMain_CellValueChanged ignores changes, so cells written by code do not
        /// start another cascade.
        /// </summary>
        bool _suppressCascade;

        public FPreviewOptionsGroups()
        {
            // The grid must exist before double buffering is enabled and before LoadGroups fills
            // it.
            InitializeComponent();
            EnableDoubleBuffering(dgvMain);
            LoadGroups();
            ApplicationLog.Add(Resources.Lang.ОткрытоОкноПредпросмотраНастроекГруппТоваров);

            ToolStripMenuItem tsmiSelectAll = new ToolStripMenuItem();
            tsmiSelectAll.Text = Resources.Lang.ВыделитьВсе;
            tsmiSelectAll.Click += TsmiSelectAll_Click;

            ToolStripMenuItem tsmiDeSelectAll = new ToolStripMenuItem();
            tsmiDeSelectAll.Text = Resources.Lang.УбратьВыделение;
            tsmiDeSelectAll.Click += TsmiDeSelectAll_Click;

            cms.Items.Add(tsmiSelectAll);
            cms.Items.Add(tsmiDeSelectAll);

            ToolStripMenuItem tsmiExpandAll = new ToolStripMenuItem();
            tsmiExpandAll.Text = Resources.Lang.РазвернутьВсе;
            // BeginInvoke queues the work to run after the menu click handler has returned.
            tsmiExpandAll.Click += (s, e) => BeginInvoke(new Action(() => SetTreeExpanded(true)));

            ToolStripMenuItem tsmiCollapseAll = new ToolStripMenuItem();
            tsmiCollapseAll.Text = Resources.Lang.СвернутьВсе;
            tsmiCollapseAll.Click += (s, e) => BeginInvoke(new Action(() => SetTreeExpanded(false)));

            cmsTree.Items.Add(tsmiExpandAll);
            cmsTree.Items.Add(tsmiCollapseAll);
        }

        private void SetTreeExpanded(bool expand)
        {
            // Brackets the expand or collapse with a suspended layout and a wait cursor; the
            // finally block restores layout, repaints and resets the cursor even if the call
            // throws.
            Cursor = Cursors.WaitCursor;
            dgvMain.SuspendLayout();
            dgvMain.BeginUpdate();

            try
            {
                if (expand)
                    dgvMain.ExpandAll();
                else
                    dgvMain.CollapseAll();
            }
            finally
            {
                dgvMain.EndUpdate();
                dgvMain.ResumeLayout(true);
                dgvMain.Invalidate(true);
                dgvMain.Update();
                Cursor = Cursors.Default;
            }
        }

        private static void EnableDoubleBuffering(Control control)
        {
            // DoubleBuffered is a protected property of Control, so it is set by reflection on the
            // given instance to reduce flicker while the tree is redrawn.
            typeof(Control).InvokeMember(
                   "DoubleBuffered",
                   System.Reflection.BindingFlags.SetProperty |
                   System.Reflection.BindingFlags.Instance |
                   System.Reflection.BindingFlags.NonPublic,
                   null,
                   control,
                   new object[] { true });
        }

        /// <summary>
        /// Загрузить в dgvMain группы
        /// </summary>
        public void LoadGroups()
        {
            // Any exception is logged as critical and the grid is left with whatever it held
            // before.
            try
            {
                DictionaryGroups.GetAll(out var goodsGroups, 0, false);

                // With common settings the flags loaded from the group records are used as they
                // are; otherwise they come from the ID lists in the settings.
                if (!CurrentSettings_v2.IsCommonGoodsGroupSettings)
                {
                    foreach (var goodsGroup in goodsGroups)
                    {
                        var GroupID = goodsGroup.ID.ToString();

                        // A group listed in GoodsGroupsVisible is hidden from the front, so
                        // membership gives false; the search and price-not-zero lists below work
                        // the same way, while the change-price and not-quantity lists give true on
                        // membership.
                        var indexInArray = Array.IndexOf(CurrentSettings_v2.GoodsGroupsVisible.Split(','), GroupID);
                        goodsGroup.IsVisibleFront = (indexInArray == -1);

                        indexInArray = Array.IndexOf(CurrentSettings_v2.GoodsGroupsSearch.Split(','), GroupID);
                        goodsGroup.IsSearchFront = (indexInArray == -1);

                        indexInArray = Array.IndexOf(CurrentSettings_v2.GoodsGroupsChangePrice.Split(','), GroupID);
                        goodsGroup.IsNotAllowedChangePrice = indexInArray != -1;

                        indexInArray = Array.IndexOf(CurrentSettings_v2.GoodsGroupsNotQuantity.Split(','), GroupID);
                        goodsGroup.IsHideNotQuantity = indexInArray != -1;

                        indexInArray = Array.IndexOf(CurrentSettings_v2.GoodsGroupsPriceNotZero.Split(','), GroupID);
                        goodsGroup.IsPriceNotZero = indexInArray == -1;
                    }
                }

                BuildTree(goodsGroups);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FPreviewOptionsGroups.LoadGroups]", ELogStatus.Critical);
            }
        }

        private void BuildTree(List<DictionaryGroups> goodsGroups)
        {
            // Set before filling so cell values written during node creation are not treated as
            // user edits.
            _suppressCascade = true;
            dgvMain.BeginUpdate();

            try
            {
                dgvMain.GridNodes.Clear();

                // Only groups with ParentID 0 start a branch; a group whose parent is not in the
                // list is never reached by FillChildNodes and does not appear. Siblings are
                // ordered by Sort, then by Name.
                foreach (var root in goodsGroups
                    .Where(x => x.ParentID == 0)
                    .OrderBy(x => x.Sort)
                    .ThenBy(x => x.Name)
                    .ToList())
                {
                    var node = AddGroupNode(dgvMain.GridNodes, root);
                    FillChildNodes(node, goodsGroups);
                }

                dgvMain.ExpandAll();
            }
            finally
            {
                dgvMain.EndUpdate();
                _suppressCascade = false;
                dgvMain.Invalidate(true);
            }
        }

        /// <summary>
        /// Adds the children of parentNode recursively, taking the parent's ID from the group
        /// stored in its Tag; each level scans the whole list again.
        /// </summary>
        private void FillChildNodes(Krypton.Toolkit.Suite.Extended.TreeGridView.KryptonTreeGridNodeRow parentNode, List<DictionaryGroups> goodsGroups)
        {
            var parentId = ((DictionaryGroups)parentNode.Tag).ID;

            foreach (var child in goodsGroups
                .Where(x => x.ParentID == parentId)
                .OrderBy(x => x.Sort)
                .ThenBy(x => x.Name)
                .ToList())
            {
                var node = AddGroupNode(parentNode.Nodes, child);
                FillChildNodes(node, goodsGroups);
            }
        }

        private static Krypton.Toolkit.Suite.Extended.TreeGridView.KryptonTreeGridNodeRow AddGroupNode(
            Krypton.Toolkit.Suite.Extended.TreeGridView.TreeGridNodeCollection nodes,
            DictionaryGroups group)
        {
            // Values follow the grid column order: name, visible, search, sale price zero, hide
            // quantity zero, change price.
            var node = nodes.Add(
                group.Name,
                group.IsVisibleFront,
                group.IsSearchFront,
                group.IsPriceNotZero,
                group.IsHideNotQuantity,
                group.IsNotAllowedChangePrice);

            // Tag links the row back to the group object that checkbox edits update and that
            // btnSave_Click reads.
            node.Tag = group;
            node.UniqueValue = group.ID;
            return node;
        }

        /// <summary>
        /// Проверить, была ли уже выбрана эта группа
        /// </summary>
        private string CheckGroup(string CurrentGroup, string Groups)
        {
            // Returns CurrentGroup followed by every ID in Groups except GroupID, or "0" when the
            // result is empty. Example with GroupID 5: CurrentGroup "5" and Groups "3,5,7" give
            // "5,3,7"; CurrentGroup "" and Groups "5" give "0".
            string[] groupsArray = Groups.Split(',');

            foreach (var group in groupsArray)
            {
                // A list made of the single entry "0" is treated as empty.
                if (Groups.Split(',').Length == 1 && group == "0")
                    break;

                if (group != GroupID.ToString())
                    CurrentGroup = string.IsNullOrWhiteSpace(CurrentGroup) ? group : string.Format("{0},{1}", CurrentGroup, group);
            }

            CurrentGroup = string.IsNullOrWhiteSpace(CurrentGroup) ? "0" : CurrentGroup;
            return CurrentGroup;
        }

        /// <summary>
        /// Closes the dialog without writing settings; the edits made in the group objects are not
        /// saved.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void Save(
            bool isGoodsGroupsVisible,
            bool isGoodsGroupsSearch,
            bool isGoodsGroupsChangePrice,
            bool isGoodsGroupsNotQuantity,
            bool isGoodsGroupsPriceNotZero)
        {
            // Each list holds the IDs for which its option is off (visible, search, price not
            // zero) or on (change price, not quantity), the same way LoadGroups reads them; the
            // string is GroupID or empty.
            var goodsGroupsVisible = isGoodsGroupsVisible ? string.Empty : GroupID.ToString();
            var goodsGroupsSearch = isGoodsGroupsSearch ? string.Empty : GroupID.ToString();
            var goodsGroupsChangePrice = isGoodsGroupsChangePrice ? GroupID.ToString() : string.Empty;
            var goodsGroupsNotQuantity = isGoodsGroupsNotQuantity ? GroupID.ToString() : string.Empty;
            var goodsGroupsPriceNotZero = isGoodsGroupsPriceNotZero ? string.Empty : GroupID.ToString();

            // CheckGroup removes any old entry for GroupID and puts it back at the front only if
            // it belongs in the list.
            CurrentSettings_v2.GoodsGroupsVisible = CheckGroup(goodsGroupsVisible, CurrentSettings_v2.GoodsGroupsVisible);
            CurrentSettings_v2.SetSetting("GoodsGroupsVisible", CurrentSettings_v2.GoodsGroupsVisible);

            CurrentSettings_v2.GoodsGroupsSearch = CheckGroup(goodsGroupsSearch, CurrentSettings_v2.GoodsGroupsSearch);
            CurrentSettings_v2.SetSetting("GoodsGroupsSearch", CurrentSettings_v2.GoodsGroupsSearch);

            CurrentSettings_v2.GoodsGroupsChangePrice = CheckGroup(goodsGroupsChangePrice, CurrentSettings_v2.GoodsGroupsChangePrice);
            CurrentSettings_v2.SetSetting("GoodsGroupsChangePrice", CurrentSettings_v2.GoodsGroupsChangePrice);

            CurrentSettings_v2.GoodsGroupsNotQuantity = CheckGroup(goodsGroupsNotQuantity, CurrentSettings_v2.GoodsGroupsNotQuantity);
            CurrentSettings_v2.SetSetting("GoodsGroupsNotQuantity", CurrentSettings_v2.GoodsGroupsNotQuantity);

            CurrentSettings_v2.GoodsGroupsPriceNotZero = CheckGroup(goodsGroupsPriceNotZero, CurrentSettings_v2.GoodsGroupsPriceNotZero);
            CurrentSettings_v2.SetSetting("GoodsGroupsPriceNotZero", CurrentSettings_v2.GoodsGroupsPriceNotZero);

            // Runs once for each group, because btnSave_Click calls Save per group.
            Setting.Save();

            // With common settings the options are also written to the group record itself.
            if (CurrentSettings_v2.IsCommonGoodsGroupSettings)
            {
                var goodsGroups = new DictionaryGroups()
                {
                    ID = GroupID,
                    IsHideNotQuantity = isGoodsGroupsNotQuantity,
                    IsVisibleFront = isGoodsGroupsVisible,
                    IsSearchFront = isGoodsGroupsSearch,
                    IsPriceNotZero = isGoodsGroupsPriceNotZero,
                    IsNotAllowedChangePrice = isGoodsGroupsChangePrice
                };
                goodsGroups.UpdateGroupOnlyOptions();
            }

            ApplicationLog.Add(Resources.Lang.ВыполненоСохранениеНастроекДля, Text);
        }

        /// <summary>
        /// Handles the grid's HeaderContextMenu event: the name column opens the tree menu, any
        /// other column is remembered for SelectAll and opens the select menu.
        /// </summary>
        private void dgvMain_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                cmsTree.Show(Cursor.Position);
                return;
            }

            columnIndex = e.ColumnIndex;
            cms.Show(Cursor.Position);
        }

        private void dgvMain_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox edit at once so CellValueChanged fires on the click rather than
            // when the cell loses focus.
            if (dgvMain.IsCurrentCellDirty && dgvMain.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgvMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores changes made by code, the header row and the name column (index 0).
            if (_suppressCascade || e.RowIndex < 0 || e.ColumnIndex <= 0)
                return;

            var node = dgvMain.GetNodeForRow(e.RowIndex);
            if (!(node?.Tag is DictionaryGroups group))
                return;

            // The clicked group is updated here; ApplyPropertyToBranch then copies the same value
            // to its descendants only.
            bool value = Convert.ToBoolean(node.Cells[e.ColumnIndex].Value);
            ApplyPropertyToGroup(group, dgvMain.Columns[e.ColumnIndex].Name, value);
            ApplyPropertyToBranch(node, e.ColumnIndex, value);
        }

        private void TsmiSelectAll_Click(object sender, EventArgs e)
        {
            isChecked = true;
            SelectAll();
        }

        private void TsmiDeSelectAll_Click(object sender, EventArgs e)
        {
            isChecked = false;
            SelectAll();
        }

        private void SelectAll()
        {
            // The column name selects the group property in ApplyPropertyToGroup.
            var propertyName = dgvMain.Columns[columnIndex].Name;

            // Cascading is off because this loop already sets every node in the tree.
            _suppressCascade = true;
            try
            {
                if (dgvMain.IsCurrentCellInEditMode)
                    dgvMain.EndEdit();

                var currentCell = dgvMain.CurrentCell;
                // The current cell is cleared while values are rewritten and put back afterwards
                // by row and column index, as long as that row index is still valid.
                dgvMain.CurrentCell = null;

                foreach (var node in EnumerateNodes(dgvMain.GridNodes))
                {
                    node.Cells[columnIndex].Value = isChecked;
                    if (node.Tag is DictionaryGroups group)
                        ApplyPropertyToGroup(group, propertyName, isChecked);
                }

                if (currentCell != null && currentCell.RowIndex >= 0 && currentCell.RowIndex < dgvMain.Rows.Count)
                    dgvMain.CurrentCell = dgvMain.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
            }
            finally
            {
                _suppressCascade = false;
            }

            dgvMain.InvalidateColumn(columnIndex);
            dgvMain.Refresh();
        }

        private void ApplyPropertyToBranch(Krypton.Toolkit.Suite.Extended.TreeGridView.KryptonTreeGridNodeRow parentNode, int propertyColumnIndex, bool value)
        {
            // Writes value into this column for every descendant of parentNode, not for parentNode
            // itself, and updates their group objects.
            var propertyName = dgvMain.Columns[propertyColumnIndex].Name;

            _suppressCascade = true;
            try
            {
                if (dgvMain.IsCurrentCellInEditMode)
                    dgvMain.EndEdit();

                foreach (var node in EnumerateNodes(parentNode.Nodes))
                {
                    node.Cells[propertyColumnIndex].Value = value;
                    if (node.Tag is DictionaryGroups group)
                        ApplyPropertyToGroup(group, propertyName, value);
                }
            }
            finally
            {
                _suppressCascade = false;
            }

            dgvMain.InvalidateColumn(propertyColumnIndex);
        }

        private static void ApplyPropertyToGroup(DictionaryGroups group, string columnName, bool value)
        {
            // Maps a column name to its group property; any other name, such as colName, changes
            // nothing.
            switch (columnName)
            {
                case "colVisible":
                    group.IsVisibleFront = value;
                    break;
                case "colSearch":
                    group.IsSearchFront = value;
                    break;
                case "colChangePrice":
                    group.IsNotAllowedChangePrice = value;
                    break;
                case "colHideQuantityZero":
                    group.IsHideNotQuantity = value;
                    break;
                case "colSalePriceZero":
                    group.IsPriceNotZero = value;
                    break;
            }
        }

        /// <summary>
        /// Walks the tree depth first, yielding each node before its children.
        /// </summary>
        private static IEnumerable<Krypton.Toolkit.Suite.Extended.TreeGridView.KryptonTreeGridNodeRow> EnumerateNodes(Krypton.Toolkit.Suite.Extended.TreeGridView.TreeGridNodeCollection nodes)
        {
            foreach (Krypton.Toolkit.Suite.Extended.TreeGridView.KryptonTreeGridNodeRow node in nodes)
            {
                yield return node;

                foreach (var child in EnumerateNodes(node.Nodes))
                    yield return child;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves every group in tree order; GroupID must be set before Save, which reads it
            // through CheckGroup.
            foreach (var node in EnumerateNodes(dgvMain.GridNodes))
            {
                if (node.Tag is DictionaryGroups group)
                {
                    GroupID = group.ID;
                    Save(group.IsVisibleFront, group.IsSearchFront, group.IsNotAllowedChangePrice, group.IsHideNotQuantity, group.IsPriceNotZero);
                }
            }

            DictionaryGroups.GetAll(out var listGoodsGroups, 0, false);
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
