/*
 * Lets the user edit menu templates, the tree of menu groups in each template, and the goods
 * placed in each group, then print or export the menu. bsTemplatesMenu holds the templates, and
 * its current item drives the combo box, the note, date and status controls, and the tree.
 * Whenever that current item changes, LoadGroups runs: it rebinds bsPositions to the template's
 * positions table and rebuilds the tree. Each tree node's Tag holds a group ID once the group is
 * saved. Selecting or clicking a node sets bsPositions.Filter to that group, so the grid, Find,
 * Count and RemoveAt all see only that group's rows. PrintDoc builds a FastReport report from the
 * print documents linked to the current template, for preview, the designer or PDF export.
 */
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using LormeVan.UI.Properties;
using Krypton.Toolkit;
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using FastReport;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace LormeVan.UI		
{
	public partial class FMenuFront : ThemeForm
    {
		/// <summary>
		/// Result flag of the duplicate-name search. CallRecursive resets it, the search sets it,
		/// and tvDictionary_AfterLabelEdit reads it after saving to decide whether to show a
		/// warning.
		/// </summary>
		bool isExistNodeName = false;
        /// <summary>
        /// Group ID taken from the last clicked node's Tag, or from the node whose properties were
        /// opened.
        /// </summary>
        int CurrentNode { get; set; } = 0;

        /// <summary>
        /// Groups of the current template, filled by LoadGroups and passed to FGoodsGroupEdit so
        /// that dialog can see the whole group list.
        /// </summary>
        List<DictionaryGroups> goodsGroups;

        /// <summary>
        /// List of MenuTemplate objects. Its Current feeds the combo box and the note, date and
        /// status bindings, and every template action works on it.
        /// </summary>
        BindingSource bsTemplatesMenu = new BindingSource();
        /// <summary>
        /// Its DataSource is the current template's dtPositions. Its Filter narrows the view to one
        /// group, so Count, Find, Current and RemoveAt act only on the selected group's rows.
        /// </summary>
        BindingSource bsPositions = new BindingSource();

        /// <summary>
        /// The handler is attached after DataSource is set, so that first assignment does not run
        /// LoadGroups. The first load happens in FMenuFront_Load, once the bindings exist.
        /// </summary>
        public FMenuFront()
        {
            //Список товаров прямо сразу
            TeltaRexData.LoadGoods(2, null);

            // The designer creates the controls here, so TranslateUI must come after this call.
            InitializeComponent();
            TranslateUI();

            List<MenuTemplate> templates;
            MenuTemplate.GetTemplates(out templates);
            bsTemplatesMenu.DataSource = templates;
            bsTemplatesMenu.CurrentItemChanged += BsTemplatesMenu_CurrentItemChanged;

            // Only the three designer columns appear, filled through their DataPropertyName values
            // DisplayName, MeasureMain and PriceOut.
            dgvDictionary.AutoGenerateColumns = false;
            // Under Mono a grid bound to an empty BindingSource shows no values, so it is bound when the goods come.
            bsPositions.DataSourceChanged += (s, e) => dgvDictionary.DataSource = bsPositions;

            //Лог
            ApplicationLog.Add(Resources.Lang.ЗапущенМодуль, this.Text);
        }

        /// <summary>
        /// Replaces the designer's fixed captions with Resources.Lang strings. chbStatus keeps a
        /// literal caption.
        /// </summary>
        private void TranslateUI()
        {
            kbSave.Text = Resources.Lang.Закрыть;

            kgbNote.Text = Resources.Lang.Description;
            kgbTemplate.Text = Resources.Lang.Шаблон;
            kbNewTempalte.Text = Resources.Lang.Create;

            tsmiCreateGroup.Text = Resources.Lang.СоздатьГруппу;
            tsmiCreateSubGroup.Text = Resources.Lang.СоздатьПодгруппу;
            tsmiRenameGroup.Text = Resources.Lang.Переименовать;
            tsmiProperiesGroup.Text = Resources.Lang.Свойства;
            tsmiPreviewOptionsGroups.Text = Resources.Lang.ПросмотрВсех;
            tsmiRemoveGroup.Text = Resources.Lang.Удалить;

            colDisplayName.HeaderText = Resources.Lang.Имя;
            colMeasure.HeaderText = Resources.Lang.ЕдИзм;
            colPriceOut.HeaderText = Resources.Lang.Price;

            chbStatus.Text = "Меню доступно";
        }

        private void BsTemplatesMenu_CurrentItemChanged(object sender, EventArgs e)
        {
            LoadGroups();
        }


        /// <summary>
        /// Does nothing when there is no current template, and leaves the tree as it was. Removing
        /// the last template clears the tree separately.
        /// </summary>
        private void LoadGroups()
        {
            if (bsTemplatesMenu.Current == null) return;

            MenuTemplate item = (MenuTemplate)bsTemplatesMenu.Current;

            // Fills item.dtPositions before it is bound, so the grid gets the rows of this
            // template.
            item.GetPositions();
            bsPositions.DataSource = item.dtPositions;

            //Лог
            ApplicationLog.Add(Resources.Lang.ВыбранШаблонМенюДляИзменения, item.Name);

            // The tree is rebuilt from the groups stored for this template's ID. The same list is
            // kept in goodsGroups for the properties dialog.
            DictionaryGroups.GetAll(out goodsGroups, item.ID, false);
            DictionaryGroups.FillTreeView(tvDictionary, goodsGroups);

            // Selecting the first root node fires tvDictionary_AfterSelect, which filters the grid
            // to that group. If the tree is empty, no filter is set here.
            tvDictionary.Select();
            if (tvDictionary.Nodes.Count > 0)
                tvDictionary.SelectedNode = tvDictionary.Nodes[0];
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // On a modal form this closes the dialog. The designer routes kbSave's click here.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while a child control has focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if(e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// If no template exists yet, one is created and saved first, because every group needs a
        /// template ID from kcbTemplate.SelectedValue. If that save fails, the error is logged and
        /// no node is added.
        /// </summary>
        public void CreateGroup()
		{
            if(bsTemplatesMenu.Current == null)
			{
                MenuTemplate item = new MenuTemplate();
                item.Name = Resources.Lang.НовоеМеню;
                item.Note = Resources.Lang.КакСтароеНоЧутьЧутьНовее;

                if(!item.Add())
				{
                    AppLogs.MessageLog(Resources.Lang.НетСозданногоШаблонаНеУдалосьСоздатьШаблонАвтоматически, ELogStatus.Critical, true);
                    return;
                }

                int idx = bsTemplatesMenu.Add(item);
                bsTemplatesMenu.Position = idx;
                // Under Mono the first item of an empty list raises no CurrentItemChanged.
                if (idx == 0) LoadGroups();
            }


            // The new root node has a null Tag until tvDictionary_AfterLabelEdit saves it and
            // stores the returned group ID.
            int childIndex = tvDictionary.Nodes.Add(Resources.Lang.НоваяГруппа).Index;
            tvDictionary.Nodes[childIndex].BeginEdit();
            tvDictionary.SelectedNode = tvDictionary.Nodes[childIndex];
        }

        /// <summary>
        /// Saves a tree node as a group and returns its ID. A null Tag means the node is new: a
        /// root is created with parent 0, and a child is created under the parent's Tag. A non-null
        /// Tag means the group already exists and is updated with the same ID. Examples: label
        /// "Drinks", Tag null, parent Tag 5 gives CreateGroup("Drinks", 5, template) and returns
        /// the new ID. Tag 12 gives UpdateGroup(label, 12, template) and returns 12.
        /// </summary>
        public int CreateUpdateGroup(string NodeLabel, object NodeTag, object NodeParentTag)
        {
            int ResultGroupID = 0;

            // An empty or null label is saved as the НоваяГруппа text.
            NodeLabel = (NodeLabel == null || NodeLabel == "")?Resources.Lang.НоваяГруппа:NodeLabel;

            bool isAdd;
            int NodeID;

            if (NodeParentTag == null)
            {
                if (NodeTag == null)
                {
                    isAdd = true;
                    NodeID = 0;
                }
                else
                {
                    isAdd = false;
                    NodeID = (int)NodeTag;
                }
            }
            else
            {
                if (NodeTag == null)
                {
                    isAdd = true;
                    NodeID = (int)NodeParentTag;
                }
                else
                {
                    isAdd = false;
                    NodeID = (int)NodeTag;
                }
            }

            if (isAdd)
            {
                // The template comes from the combo's SelectedValue, so a template must be
                // selected or the int cast fails.
                ResultGroupID = DictionaryGroups.CreateGroup(NodeLabel, NodeID, (int)kcbTemplate.SelectedValue);
            }
            else
            {
                DictionaryGroups.UpdateGroup(NodeLabel, NodeID, (int)kcbTemplate.SelectedValue);
                ResultGroupID = NodeID;
            }

            return ResultGroupID;
        }

        private void tsmiCreateGroup_Click(object sender, EventArgs e)
        {
            CreateGroup();
        }

        /// <summary>
        /// Runs when a group label edit is committed or cancelled. It checks the name for
        /// duplicates, saves the group through CreateUpdateGroup, and stores the returned ID in the
        /// node's Tag.
        /// </summary>
        private void tvDictionary_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                // An empty or cancelled label keeps the node's old text (CancelEdit), and nothing
                // is saved in this branch. The duplicate check runs against the НоваяГруппа text
                // instead.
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

                // A node that is still unsaved gets saved here under the НоваяГруппа name. This
                // covers a brand-new node whose first edit was cancelled, so every node leaves
                // this method with a group ID.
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
                    // A non-root node passes its parent's Tag, so a new subgroup is created under
                    // the parent group.
                    e.Node.Tag = CreateUpdateGroup(e.Label, e.Node.Tag, e.Node.Parent.Tag);
                }

                if (e.Node.Tag == null)
                {
                    CallRecursive(tvDictionary, Resources.Lang.НоваяГруппа, e.Node.Index);
                    e.Node.Tag = CreateUpdateGroup(Resources.Lang.НоваяГруппа, e.Node.Tag, e.Node.Parent.Tag);
                }
            }

            // The warning comes after the save, so a group with a duplicate name is still stored.
            if (isExistNodeName)
                AppLogs.ShowWarning(Resources.Lang.ГруппаСУказанныИменемУжеСуществует);

            // Shows the edited group's positions. This needs the Tag set above.
            bsPositions.Filter = String.Format("MenuGroupID = {0}", (int)e.Node.Tag);
        }

        /// <summary>
        /// Depth-first search below one node for another node with the same Text. A node is skipped
        /// by its Index among its siblings. break only ends the loop at the current level, but the
        /// flag stays true because nothing here resets it.
        /// </summary>
        private void PrintRecursive(TreeNode treeNode, string Search, int IndexNode)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (node.Text == Search && node.Index != IndexNode)
                {
                    isExistNodeName = true;
                    break;
                }
                PrintRecursive(node, Search, IndexNode);
            }
        }

        /// <summary>
        /// Resets isExistNodeName, then checks each root node and its whole subtree. A match at
        /// root level stops the scan.
        /// </summary>
        private void CallRecursive(TreeView treeView, string Search, int IndexNode)
        {
            isExistNodeName = false;
            foreach (TreeNode node in treeView.Nodes)
            {
                if (node.Text == Search && node.Index != IndexNode)
                {
                    isExistNodeName = true;
                    break;
                }
                PrintRecursive(node, Search, IndexNode);
            }
        }

        /// <summary>
        /// DataSourceUpdateMode.Never means typing into these controls never changes the
        /// MenuTemplate objects. Changes are written only by btnEditTemplate_Click, and new names
        /// are read from kcbTemplate.Text by btnNewTempalte_Click.
        /// </summary>
        private void FMenuFront_Load(object sender, EventArgs e)
        {
            kcbTemplate.DataSource = bsTemplatesMenu;
            kcbTemplate.DisplayMember = "Name";
            kcbTemplate.ValueMember = "ID";

            tbNote.DataBindings.Add("Text", bsTemplatesMenu, "Note", true, DataSourceUpdateMode.Never);
            kcbTemplate.DataBindings.Add("SelectedValue", bsTemplatesMenu, "ID", true, DataSourceUpdateMode.Never);
            dtpValidityDate.DataBindings.Add("Value", bsTemplatesMenu, "ValidityDate", true, DataSourceUpdateMode.Never);
            chbStatus.DataBindings.Add("Checked", bsTemplatesMenu, "Status", true, DataSourceUpdateMode.Never);

            // Loads the first template's tree and positions, because the constructor attached its
            // handler only after the initial assignment.
            LoadGroups();
        }

        private void btnNewTempalte_Click(object sender, EventArgs e)
        {
            // The new template's name is the text typed into the template combo box.
            if (String.IsNullOrWhiteSpace(kcbTemplate.Text))
            {
                AppLogs.ShowWarning(Resources.Lang.НевозможноСоздатьШаблонСПустымИменем);
                return;
            }

            // The name must not match, case-sensitively, any template already loaded.
            if (bsTemplatesMenu.List.OfType<MenuTemplate>().ToList().Find(f => f.Name == kcbTemplate.Text) != null)
            {
                AppLogs.ShowWarning(Resources.Lang.ШаблонСУказаннымИменемУжеСуществует);
                return;
            }

            if (MessageBox.Show(Resources.Lang.ВыДействительноХотитеСоздатьНовыйШаблон, Resources.Lang.СозданиеШаблона,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Only Name, Note and Status are copied from the controls. The validity date is not
            // set here.
            MenuTemplate item = new MenuTemplate() { Name = kcbTemplate.Text, Note = tbNote.Text, Status = chbStatus.Checked };

            if (!item.Add())
            {
                AppLogs.ShowWarning(Resources.Lang.НеУдалосьСоздатьШаблон);
                return;
            }

            //Лог
            ApplicationLog.Add(Resources.Lang.СозданШаблонМеню, item.Name);

            // Adding and selecting the template changes the current item, which runs LoadGroups
            // for it.
            int idx = bsTemplatesMenu.Add(item);
            bsTemplatesMenu.Position = idx;
            // Under Mono the first item of an empty list raises no CurrentItemChanged.
            if (idx == 0) LoadGroups();
        }

        private void btnEditTemplate_Click(object sender, EventArgs e)
        {
            if (bsTemplatesMenu.Current == null)
            {
                AppLogs.ShowWarning(Resources.Lang.ШаблонНеВыбран);
                return;
            }

            if (MessageBox.Show(Resources.Lang.ВыДействительноХотитеИзменитьШаблон, Resources.Lang.ИзменениеШаблона,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            MenuTemplate item = (MenuTemplate)bsTemplatesMenu.Current;

            // Saves the values currently shown in the four bound controls, since the bindings
            // never write them back on their own.
            if (!item.Edit(kcbTemplate.Text, tbNote.Text, dtpValidityDate.Value, chbStatus.Checked))
            {
                AppLogs.ShowWarning(Resources.Lang.НеУдалосьИзменитьДанныеШаблона);
                return;
            }

            // Refreshes the combo box and bound controls so they show the edited values.
            bsTemplatesMenu.ResetBindings(false);

            //Лог
            string strMessage = String.Format(Resources.Lang.ШаблонМенюУспешноИзменён, item.Name);
            ApplicationLog.Add(strMessage);
            AppLogs.ShowInfo(strMessage);
        }
        
        private void btnRemoveTemplate_Click(object sender, EventArgs e)
        {
            if (bsTemplatesMenu.Current == null)
                return;

            if (MessageBox.Show(Resources.Lang.ВыДействительноХотитеУдалитьШаблон, Resources.Lang.УдалениеШаблона, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            if (MessageBox.Show(Resources.Lang.ДанноеДействиеНеобратимоВыТочноХотитеУдалитьШаблон, Resources.Lang.УдалениеШаблона, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;


            MenuTemplate item = (MenuTemplate)bsTemplatesMenu.Current;
            // The name is kept before removal so it can still be logged afterwards.
            string name = item.Name;

            if (!item.Remove())
            {
                AppLogs.ShowWarning(Resources.Lang.НеУдалосьУдалитьШаблон);
                return;
            }

            // RemoveCurrent moves Current to another template, which runs LoadGroups.
            bsTemplatesMenu.RemoveCurrent();

            // With no templates left, LoadGroups returns early, so the tree is cleared here.
            if (bsTemplatesMenu.Current == null)
                tvDictionary.Nodes.Clear();

            //Лог
            ApplicationLog.AddRecord(AppLogs.MessageLog(String.Format(Resources.Lang.ШаблонМенюУдалён, name), ELogStatus.Information, true));
        }

        /// <summary>
        /// Opens the goods dictionary for multiple selection and adds each chosen good to the
        /// selected group. goodID marks a record in the dialog, and filter is passed to its
        /// constructor. Returns false when the dialog is cancelled or nothing is chosen, otherwise
        /// true, even if every item was skipped. The caller must ensure a tree node is selected.
        /// </summary>
        private bool OpenDictionaryGoods(int goodID = 0, string filter = "")
        {
            List<IDictionary_v2> items = null;

            using (FDictionary fDictionary = new FDictionary(filter, "", false))
            {
                fDictionary.TypeData = (int)ECodeDataType.Goods;
                fDictionary.TypeChange = (int)TypesChanges.multiply;
                fDictionary.selectedRecordId = goodID;//Товар, который должен быть помечен 
                if (fDictionary.ShowDialog(this) != DialogResult.OK)
                    return false;

                items = fDictionary.selectedItems;
            }

            if (items == null || items.Count == 0) return false;

            // The selected items are cast to Good_v3. The group ID comes from the selected node's
            // Tag.
            foreach (Good_v3 item in items)
            {
                MenuPosition position = new MenuPosition()
                {
                    ID = item.ID,
                    DisplayName = item.DisplayName,
                    MeasureMain = item.MeasureMain,
                    PriceOut = item.PriceOut,
                    MenuGroupID = (int)tvDictionary.SelectedNode.Tag
                };

                // Find searches only the filtered view, so a good is rejected only when it is
                // already in this group. It may still be in other groups.
                if (bsPositions.Find("ID", position.ID) != -1)
                {
                    AppLogs.MessageLog(String.Format(Resources.Lang.ТоварУжеПрисутствуетВВыбраннойГруппеИДобавленНеБыл, position.DisplayName));
                    continue;
                }

                // A grid row is added only after the position is stored. Each AddNew commits the
                // previous pending row.
                if (position.Add())
                {
                    DataRowView newRow = (DataRowView)bsPositions.AddNew();
                    newRow["ID"] = position.ID;
                    newRow["DisplayName"] = position.DisplayName;
                    newRow["MeasureMain"] = position.MeasureMain;
                    newRow["PriceOut"] = position.PriceOut;
                    newRow["MenuGroupID"] = position.MenuGroupID;

                    //Лог
                    ApplicationLog.Add(Resources.Lang.ДобавленТоварКШаблонуМеню, position.DisplayName, kcbTemplate.Text);
                }
            }

            // Commits the last row begun with AddNew. Mono's grid counts the committed row twice, so it is drawn anew.
            bsPositions.EndEdit();
            bsPositions.ResetBindings(false);
            return true;
        }

        /// <summary>
        /// Refuses to open the dictionary without a selected group, because OpenDictionaryGoods
        /// reads the selected node's Tag.
        /// </summary>
        private void btnOpenDictionary_Click(object sender, EventArgs e)
        {
            if (tvDictionary.SelectedNode == null)
            {
                AppLogs.ShowWarning(Resources.Lang.ГруппаМенюНеВыбранаИлиНеСозданаПродолжениеНевозможно);
                return;
            }

            OpenDictionaryGoods();
        }

        private void tsmiCreateSubGroup_Click(object sender, EventArgs e)
        {
            if (tvDictionary.SelectedNode == null) return;

            // The new child is selected while its Tag is null, so AfterSelect leaves the filter
            // unchanged. Once the label edit is committed, AfterLabelEdit creates the group under
            // the parent's ID.
            int childIndex = tvDictionary.SelectedNode.Nodes.Add(Resources.Lang.НоваяГруппа).Index;
            tvDictionary.SelectedNode.Expand();
            tvDictionary.SelectedNode = tvDictionary.SelectedNode.Nodes[childIndex];
            tvDictionary.SelectedNode.BeginEdit();
        }

        private void tsmiRenameGroup_Click(object sender, EventArgs e)
        {
            if (tvDictionary.SelectedNode == null) return;

            // When the edit is committed, AfterLabelEdit updates the group through its existing
            // Tag.
            tvDictionary.SelectedNode.BeginEdit();
        }

        private void tsmiRemoveGroup_Click(object sender, EventArgs e)
        {
            RemoveGroup();
        }

        private void RemoveGroup()
        {
            if (tvDictionary.SelectedNode == null) return;

            // GetNodeCount(true) counts all descendants, not just direct children.
            int Count = tvDictionary.SelectedNode.GetNodeCount(true);
            // bsPositions is filtered to the selected group, so Count is the number of goods in
            // that group.
            if (bsPositions.Count > 0)
            {
                AppLogs.ShowWarning(Resources.Lang.НевозможноУдалитьТекущуюГруппуЕслиВНейЕстьЗаписи);
                return;
            }

            if (Count > 0)
            {
                AppLogs.ShowWarning(Resources.Lang.НевозможноУдалитьТекущуюГруппуЕслиВНейЕстьВложенныеГруппы);
                return;
            }

            if (MessageBox.Show(Resources.Lang.ВыДействительноХотитеУдалитьГруппу, Resources.Lang.Внимание, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;


            //Лог
            ApplicationLog.AddRecord(AppLogs.MessageLog(String.Format(Resources.Lang.УдаленаГруппаИзШаблонаМеню, 
                tvDictionary.SelectedNode.Text, kcbTemplate.Text), ELogStatus.Information));

            // The log entry is written before the group is removed from storage and from the tree.
            DictionaryGroups.RemoveGroup(ECodeDataType.Goods, (int)tvDictionary.SelectedNode.Tag);
            tvDictionary.SelectedNode.Remove();
        }

        /// <summary>
        /// Unsaved nodes have a null Tag and leave the current filter in place.
        /// </summary>
        private void tvDictionary_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                bsPositions.Filter = String.Format("MenuGroupID = {0}", (int)e.Node.Tag);
            }
        }

        /// <summary>
        /// Removes the current grid position from storage, and removes it from the grid only if
        /// that succeeds.
        /// </summary>
        private void RemovePosition()
        {
            if (bsPositions.Current == null) return;

            if (MessageBox.Show(Resources.Lang.ВыДействительноХотитеУдалитьТоварИзМеню, Resources.Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            DataRowView drv = (DataRowView)bsPositions.Current;

            // ID and MenuGroupID are the only fields filled. Both are read from the current row of
            // the filtered view.
            MenuPosition item = new MenuPosition()
            {
                ID = (int)drv["ID"],
                MenuGroupID = (int)drv["MenuGroupID"]
            };

            if (!item.Remove())
            {
                AppLogs.ShowWarning(Resources.Lang.НеУдалосьУдалитьТоварИзМеню);
                return;
            }

            bsPositions.RemoveCurrent();

            //Лог
            ApplicationLog.AddRecord(AppLogs.MessageLog(Resources.Lang.УдалёнТоварИзШаблонаМеню, ELogStatus.Information));
        }

        private void dgvDictionary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                RemovePosition();
                return;
            }
        }

        /// <summary>
        /// Opens the properties dialog for the selected group. The tree is not reloaded after the
        /// dialog closes.
        /// </summary>
        private void tsmiProperiesGroup_Click(object sender, EventArgs e)
        {
            if (tvDictionary.SelectedNode == null) return;

            CurrentNode = (int)tvDictionary.SelectedNode.Tag;
            using (FGoodsGroupEdit fGoodsGroupEdit = new FGoodsGroupEdit(CurrentNode, tvDictionary.SelectedNode.Text, goodsGroups))
            {
                fGoodsGroupEdit.ShowDialog(this);
            }
        }

        /// <summary>
        /// NodeMouseClick fires for every mouse button. A right click therefore selects the node
        /// and shows its goods before the context menu acts on it.
        /// </summary>
        private void tvDictionary_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            CurrentNode = (int)e.Node.Tag;
            tvDictionary.SelectedNode = e.Node;

            bsPositions.Filter = String.Format("MenuGroupID = {0}", (int)e.Node.Tag);
        }

        /// <summary>
        /// Builds the report for the current template. rpt stays null when there is no template, no
        /// matching document, a cancelled selection or a missing file. With isFile the prepared
        /// report is only returned, for export. Otherwise it opens in the designer or in preview,
        /// depending on isDesigne.
        /// </summary>
        private void PrintDoc(bool isDesigne, out Report rpt, bool isFile = false)
        {
            TeltaRexPrint printManager = PrintManager.GetListPrintDocuments;
            rpt = null;

            MenuTemplate template = (MenuTemplate)bsTemplatesMenu.Current;
            if (template == null)
                return;

            string documentFilePath;
            string templateType = "Menu";

            // Keeps documents of type "Menu" that are linked to this template's ID and belong
            // either to everyone (ID 0) or to the active user. The query is lazy and is
            // re-evaluated by Count, Any and foreach.
            var listPrintDocuments = printManager.ListDocuments.Where(x => x.OtherType == templateType 
            && x.OtherTypeInt == template.ID && (x.ID == 0 || x.ID == CurrentSettings_v2.ActiveUser.ID));

            if (listPrintDocuments == null && listPrintDocuments == null)
                return;

            // If any document has ActionType 2, the user picks documents by GUID in
            // FSelectPrintDocument, and only the picked ones are used.
            bool IsMultyPrint = listPrintDocuments.Count(x => x.ActionType == 2)>0;

            List<string> filterList = new List<string>();

            if (IsMultyPrint)
            {
                using (FSelectPrintDocument FormSelect = new FSelectPrintDocument(listPrintDocuments.ToList(), ref filterList))
                {

                    if (FormSelect.ShowDialog() != DialogResult.OK)
                        return;

                    listPrintDocuments = listPrintDocuments.Where(x => filterList.Contains(x.GUID));
                }
            }
            if (listPrintDocuments == null || !listPrintDocuments.Any())
            {
                AppLogs.ShowInfo(Resources.Lang.ВозможноДокументПоУмолчаниюНеУстановленПроверьтеНастройкиПечати);
                return;
            }
            List<object> dataSource = new List<object>();
            rpt = new Report();
            foreach (var doc in listPrintDocuments)
            {

                // A path starting with the relative Documents folder is resolved against the
                // application's base directory.
                documentFilePath = doc.DocFilePath.Replace(@".\Documents\", AppDomain.CurrentDomain.BaseDirectory + "Documents\\");

                if (!System.IO.File.Exists(documentFilePath))
                {
                    LormeVan.BusinesLogic.AppLogs.MessageLog(String.Format(Resources.Lang.ФайлНеНайден, documentFilePath), ELogStatus.Information);
                    rpt = null;
                    return;
                }

                // The positions are reloaded for printing, and the template itself is registered
                // as the single "Menu" row.
                template.GetPositionsBasePrint();
                dataSource.Clear();
                dataSource.Add(template);

                rpt.Load(documentFilePath);
                rpt.RegisterData(dataSource, "Menu");
                List<DictionaryGroups> dictionaryGroups;
                DictionaryGroups.GetAll(out dictionaryGroups, template.ID, false);

                rpt.RegisterData(dictionaryGroups, "MenuGroup");
                rpt.RegisterData(template.dtPositions, "MenuPos");
                rpt.PrintSettings.ShowDialog = true;
                // Prepare(true) appends pages, so several selected documents end up in one
                // prepared report.
                rpt.Prepare(true);
            }
            if (isFile)
                return;

            if (isDesigne)
            {
                rpt.Design();
                return;
            }
            else
            {
                rpt.ShowPrepared();
            }
        }

        /// <summary>
        /// Uses MouseDown rather than Click so the right button can be detected. An Администратор
        /// who right-clicks and confirms gets the designer. Any other press opens the preview.
        /// </summary>
        private void btnPrintMenu_MouseDown(object sender, MouseEventArgs e)
        {
            bool IsDesignReport = false;

            if (e.Button == MouseButtons.Right && CurrentSettings_v2.ActiveUser.Role == ERoleName.Администратор)
            {
                if (MessageBox.Show(Resources.Lang.ВыбранныйДокументБудетОткрытВДизайнереЖелаетеПродолжить,
                    Resources.Lang.Печать, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    IsDesignReport = true;
                }
            }
            PrintDoc(IsDesignReport, out _);
        }

        /// <summary>
        /// Delete in the tree removes the selected group, with the same checks as the menu item.
        /// </summary>
        private void tvDictionary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                RemoveGroup();
                return;
            }
        }

        /// <summary>
        /// Removes all goods of the selected group from storage, then from the grid.
        /// </summary>
        private void tsmiRemoveAllGoods_Click(object sender, EventArgs e)
        {
            if (tvDictionary.SelectedNode == null) return;

            if (MessageBox.Show(String.Format(Resources.Lang.ВыДействительноХотитеУдалитьВсеТоварыИзГруппыМеню, tvDictionary.SelectedNode.Text),
                Resources.Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            //Удаление всех позиций в группе меню
            if (!MenuPosition.RemoveAllAtGroup((int)tvDictionary.SelectedNode.Tag))
            {
                AppLogs.ShowWarning("Не удалось удалить товары из группы меню [{0}].", tvDictionary.SelectedNode.Text);
                return;
            }
            // The view is filtered to this group, so RemoveAt(0) repeats until only that group's
            // rows are gone. Other groups' rows stay.
            while (bsPositions.Count > 0)
            {
                bsPositions.RemoveAt(0);
            }
            //Лог
            ApplicationLog.Add(Resources.Lang.УдаленыТоварыИзГруппыМенюДляШаблонаМеню, tvDictionary.SelectedNode.Text, kcbTemplate.Text);
        }

        /// <summary>
        /// Exports the prepared menu as a PDF. Yes writes Menu.pdf to the service's wwwroot folder,
        /// and No lets the user choose a file.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var result = MessageExtra.ShowQuestion(this,
                "Сохранить как PDF?",
                "Вы действительно хотите сохранить меню как PDF файл?",
                "Да, для клиента.",
                "Будет сохранено как PDF файл для сервиса просмотра меню по QR для клиентов.",
                "Да, выбрать расположение.",
                "Будет открыт диалог выбора пути сохранения файла.",
                "Отмена.");

            if (result == DialogResult.Cancel)
                return;

            FastReport.Export.Pdf.PDFExport exportPdf = new FastReport.Export.Pdf.PDFExport();
            exportPdf.ShowProgress = false;
            exportPdf.Compressed = true;
            exportPdf.EmbeddingFonts = true;

            Report rpt;

            try
            {
                // isFile true returns the prepared report without opening the preview or the
                // designer.
                PrintDoc(false, out rpt, true);

                if(rpt == null)
                    return;

                if(result == DialogResult.Yes)
                {
                    string basePath = @"C:\ProgramData\TeltaRex\LormeVan\Services\MultiService\wwwroot";
                    if (!System.IO.Directory.Exists(basePath))
                        System.IO.Directory.CreateDirectory(basePath);

                    string pdfPath = basePath + @"\Menu.pdf";

                    // An existing Menu.pdf is renamed to Menu_Backup_yyyyMMdd_HHmmss.pdf, so the
                    // new export does not overwrite it.
                    if (System.IO.File.Exists(pdfPath))
                    {
                        string directory = System.IO.Path.GetDirectoryName(pdfPath);
                        string fileName = System.IO.Path.GetFileNameWithoutExtension(pdfPath);
                        string extension = System.IO.Path.GetExtension(pdfPath);

                        string newFileName = $"{fileName}_Backup_{DateTime.Now:yyyyMMdd_HHmmss}{extension}";
                        string newPath = System.IO.Path.Combine(directory, newFileName);

                        System.IO.File.Move(pdfPath, newPath);
                    }

                    rpt.Export(exportPdf, pdfPath);
                }
                else if(result == DialogResult.No)
                {
                    // Starts in the desktop folder, suggests Menu.pdf, and asks before overwriting
                    // a file.
                    SaveFileDialog saveDialog = new SaveFileDialog
                    {
                        Title = "Сохранить меню как PDF файл",
                        Filter = "PDF файлы (*.pdf)|*.pdf",
                        FileName = "Menu.pdf",
                        OverwritePrompt = true,
                        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                    };

                    if (saveDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    rpt.Export(exportPdf, saveDialog.FileName);
                }
            }
            catch(Exception ex)
            {
                // Export and file errors are logged with ELogStatus.Information and no notification
                // window.
                AppLogs.MessageLog(ex, "", ELogStatus.Information, activeMessage: false, IsSendMailException: true);
            }
        }
    }
}
