/*
 * Shows a tree of groups, screen templates or goods tags in a modal dialog and returns the user's
 * choice as a comma-joined ID string and a "; "-joined name string. The first constructor fills
 * the tree for a code data type, from menu templates or from a group list. The second fills it
 * from the distinct lines of every goods tag value. Both pass the comma-split current value to
 * FillTreeView. Confirming by button or F9 walks the tree parent-first through CallRecursive and
 * PrintRecursive, collects the matching nodes into GroupsID and GroupsName, and then sets
 * DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using LormeVan.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace LormeVan.UI
{
    public class FDictionaryGroups : LormeVan.UI.Components.ThemeForm
    {
        /// <summary>
        /// Decides whether the result is read from IsSelected or from Checked. Only the first
        /// constructor assigns it, so the tag constructor leaves it false.
        /// </summary>
        private bool isOneGroup;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TreeView tvGroups;
        private System.Windows.Forms.ContextMenuStrip cmsSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectAll;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private KryptonButton kbSave;
        private KryptonButton kbCancel;
        private KryptonGroupBox kgbGroups;

        /// <summary>
        /// The current selection split on ',' and handed to FillTreeView. When the first
        /// constructor gets a blank string, this holds one null element.
        /// </summary>
        private string[] Groups { get; set; }

        /// <summary>
        /// Current Groups ID
        /// </summary>
        public string GroupsID { get; set; } = string.Empty;

        /// <summary>
        /// Current Groups Name
        /// </summary>
        public string GroupsName { get; set; } = string.Empty;

        /// <param name="isOneGroup">Только одна группа выбирается</param>
        public FDictionaryGroups(ECodeDataType codeDataType, string CurrentGroups = "", bool isOneGroup = false)
        {
            // Проверяем переданные графы.
            if (!string.IsNullOrWhiteSpace(CurrentGroups))
                Groups = CurrentGroups.Split(',');
            else
                Groups = new string[1];

            // Stored before the tree is filled because the tree walks at confirmation read it to
            // choose between IsSelected and Checked.
            this.isOneGroup = isOneGroup;

            // Controls must exist before the captions are set and the tree is filled below.
            InitializeComponent();

            TranslateUI();

            // Screen templates are not read through GetGroupsList. Each one is turned into a
            // DictionaryGroups holding only its ID and Name, so FillTreeView receives the same
            // element type as in the other branch.
            if (codeDataType == ECodeDataType.Шаблоны_Экранов)
            {
                MenuTemplate.GetTemplates(out List<MenuTemplate> templates);

                var tags = new List<DictionaryGroups>();

                foreach (var template in templates)
                {
                    var dict = new DictionaryGroups
                    {
                        ID = template.ID,
                        Name = template.Name,
                    };

                    tags.Add(dict);
                }

                // Groups is the comma-split CurrentGroups value.
                DictionaryGroups.FillTreeView(tvGroups, tags, Groups);

                if (isOneGroup)
                    tvGroups.CheckBoxes = false;
            }
            else
            {
                // Заполняем грппы
                DictionaryGroups.FillTreeView(tvGroups, DictionaryGroups.GetGroupsList(codeDataType), Groups);

                // In single-group mode the checkboxes are hidden, and the chosen node is then read
                // from IsSelected instead of Checked.
                if (isOneGroup)
                    tvGroups.CheckBoxes = false;
            }
        }

        /// <summary>
        /// Перевод пользовательского интерфейса на выбранный язык
        /// </summary>
        private void TranslateUI()
        {
            // Only these three captions come from Lang. The confirm button keeps the text set in
            // InitializeComponent.
            kbCancel.Text = Lang.Cancel;
            Text = Lang.ВыберитеГруппы;
            kgbGroups.Values.Heading = Lang.Группы;
        }

        /// <summary>
        /// Добавление работы с тегами
        /// </summary>
        /// <param name="currenTags"></param>
        public FDictionaryGroups(string currenTags = "")
        {
            // An empty string still splits into one empty element, so Groups is never null here.
            Groups = currenTags.Split(',');

            // Only goods with tags count, and each Tags value holds one tag per line.
            var tags = TeltaRexData.Goods.Where(t => t.Tags.Length > 0).Select(t => t.Tags).ToList();

            // Collects distinct tag lines in first-seen order across all goods. Because the split
            // is on both '\n' and '\r', a "\r\n" break gives an empty entry between the two
            // characters. That empty string is kept once, like any other tag.
            List<string> tagsNew = new List<string>();
            if (tags.Count > 0)
            {
                foreach (var t in tags)
                {
                    var tagNews = t.Split('\n', '\r');
                    for (int i = 0; i < tagNews.Length; i++)
                    {
                        var tag = tagNews[i];
                        
                        // Проверяем содержит ли массив текущий тег
                        if (!tagsNew.Any(s => s == tag))
                            tagsNew.Add(tag);
                    }
                }
            }

            // The tag list is built before the controls exist because it does not touch them. The
            // captions and tree below need them.
            InitializeComponent();

            // The title and heading are set here instead of calling TranslateUI, so the Cancel
            // button keeps its designer text.
            Text = Lang.ВыберитеТеги;
            kgbGroups.Values.Heading = Lang.Tags;

            // Заполняем грппы
            DictionaryGroups.FillTreeView(tvGroups, tagsNew, Groups);

            if (isOneGroup)
                tvGroups.CheckBoxes = false;
        }

        /// <summary>
        /// Click handler of the confirm button, wired in InitializeComponent.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Apply();
        }

        /// <summary>
        /// Shared by the confirm button and F9. The first matched node is stored without a leading
        /// comma because GroupsID starts empty.
        /// </summary>
        private void Apply()
        {
            // The IDs are collected before DialogResult is set, so the caller can read GroupsID
            // and GroupsName after ShowDialog returns.
            CallRecursive(tvGroups);

            DialogResult = DialogResult.OK;
        }

        private void FSelectObject_Load(object sender, EventArgs e)
        {
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base handler runs first, and then the two shortcut keys are mapped to the button
            // actions.
            base.OnKeyDown(e);
            // KeyPreview is on, so F9 and Esc reach the form even while the tree has focus.
            if (e.KeyCode == Keys.F9)
            {
                Apply();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // The close handler ignores its arguments, so passing nulls is enough.
                kbClose_Click(null, null);
            }
        }

        /// <summary>
        /// Рекурсивная функция формирования информации об выбранных графах
        /// </summary>
        /// <param name="treeNode"></param>
        private void PrintRecursive(TreeNode treeNode)
        {
            foreach (TreeNode tn in treeNode.Nodes)
            {
                // The subtree is walked whether or not this node matches, so checked children
                // under an unchecked parent are still collected.
                if (isOneGroup ? tn.IsSelected : tn.Checked)
                {
                    // An empty accumulator marks the first match. It gets no separator, and every
                    // later match is appended after one.
                    if (string.IsNullOrWhiteSpace(GroupsID))
                    {
                        // Each matched node must carry a Tag, since its string form becomes the
                        // ID.
                        GroupsID = tn.Tag.ToString();
                        GroupsName = tn.Text;
                    }
                    else
                    {
                        // IDs are joined by commas, the same separator the constructors split on,
                        // and names by "; ". For example, nodes 5 "Drinks" and 7 "Tea" give "5,7"
                        // and "Drinks; Tea".
                        GroupsID = $"{GroupsID},{tn.Tag}";
                        GroupsName = $"{GroupsName}; {tn.Text}";
                    }
                    // Descendants are visited right after their matching parent, which keeps the
                    // result in pre-order.
                    PrintRecursive(tn);
                }
                else
                {
                    // Non-matching nodes are still descended into, so a match deep in the tree is
                    // not lost.
                    PrintRecursive(tn);
                }
            }
        }
        /// <summary>
        /// Рекурсивная функция формирования информации об выбранных графах
        /// </summary>
        /// <param name="treeView"></param>
        private void CallRecursive(TreeView treeView)
        {
            // Root nodes are handled here and their children by PrintRecursive, in pre-order, so a
            // parent always precedes its children in the result.
            foreach (TreeNode tn in treeView.Nodes)
            {
                // Uses the same matching rule as PrintRecursive, applied to the top-level nodes.
                if (isOneGroup ? tn.IsSelected : tn.Checked)
                {
                    if (string.IsNullOrWhiteSpace(GroupsID))
                    {
                        GroupsID = tn.Tag.ToString();
                        GroupsName = tn.Text;
                    }
                    else
                    {
                        GroupsID = $"{GroupsID},{tn.Tag}";
                        GroupsName = $"{GroupsName}; {tn.Text}";
                    }
                    PrintRecursive(tn);
                }
                else
                {
                    PrintRecursive(tn);
                }
            }
        }

        /// <summary>
        /// Рекурсивная функция выбора\удаления выбора дочерних графов на дереве графов
        /// </summary>
        /// <param name="e"></param>
        private void tvGroups_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The tree shows checkboxes only outside single-group mode, so this cascade normally
            // comes from user clicks or from the select-all menu item.
            foreach (TreeNode treeNode in e.Node.Nodes)
            {
                // Setting Checked raises AfterCheck for each child in turn, so the change cascades
                // through the whole subtree.
                treeNode.Checked = e.Node.Checked;
            }
        }


        /// <summary>
        /// Toggles every node through the roots, then flips the menu caption to match the new
        /// state.
        /// </summary>
        private void tsmiSelectAll_Click(object sender, EventArgs e)
        {
            // With CheckOnClick, Checked is toggled before Click is raised, so this is already the
            // new state.
            bool isCheck = ((ToolStripMenuItem)sender).Checked;

            foreach (TreeNode item in tvGroups.Nodes)
            {
                // Only root nodes are set here, and AfterCheck carries the change down to their
                // descendants.
                item.Checked = isCheck;
            }

            ((ToolStripMenuItem)sender).Text = isCheck ? "Снять выделение" : "Выбрать все";
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it. GroupsID and GroupsName
        /// then stay as they were, because Apply never ran.
        /// </summary>
        private void kbClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu strip created in InitializeComponent, so it is
            // disposed together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LormeVan.UI.FDictionaryGroups));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbCancel = new Krypton.Toolkit.KryptonButton();
            this.kgbGroups = new Krypton.Toolkit.KryptonGroupBox();
            this.tvGroups = new System.Windows.Forms.TreeView();
            this.cmsSelectAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbGroups.Panel)).BeginInit();
            this.kgbGroups.Panel.SuspendLayout();
            this.kgbGroups.SuspendLayout();
            this.cmsSelectAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.kgbGroups, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(367, 378);
            this.tlpMain.TabIndex = 14;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbCancel);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(367, 50);
            this.flpTop.TabIndex = 22;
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
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.ToolTipValues.Description = "[F9]";
            this.kbSave.ToolTipValues.EnableToolTips = true;
            this.kbSave.ToolTipValues.Heading = "Подтвердить и закрыть";
            this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSave.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbSave.Values.Image")));
            this.kbSave.Values.Text = "Подтвердить";
            this.kbSave.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbCancel.Location = new System.Drawing.Point(209, 3);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbCancel.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbCancel.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbCancel.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbCancel.OverrideDefault.Border.Rounding = 20F;
            this.kbCancel.Size = new System.Drawing.Size(94, 44);
            this.kbCancel.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbCancel.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbCancel.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbCancel.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbCancel.StateCommon.Border.Rounding = 20F;
            this.kbCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbCancel.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbCancel.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbCancel.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbCancel.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbCancel.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbCancel.StateTracking.Border.Rounding = 20F;
            this.kbCancel.TabIndex = 22;
            this.kbCancel.ToolTipValues.Description = "[ESC]";
            this.kbCancel.ToolTipValues.EnableToolTips = true;
            this.kbCancel.ToolTipValues.Heading = "Отменить и закрыть";
            this.kbCancel.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbCancel.Values.Text = "Отмена";
            this.kbCancel.Click += new System.EventHandler(this.kbClose_Click);
            // 
            // kgbGroups
            // 
            this.kgbGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbGroups.Location = new System.Drawing.Point(3, 53);
            // 
            // kgbGroups.Panel
            // 
            this.kgbGroups.Panel.Controls.Add(this.tvGroups);
            this.kgbGroups.Size = new System.Drawing.Size(361, 322);
            this.kgbGroups.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbGroups.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kgbGroups.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kgbGroups.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kgbGroups.StateCommon.Border.Rounding = 4F;
            this.kgbGroups.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbGroups.TabIndex = 0;
            this.kgbGroups.Values.Heading = "Группы";
            // 
            // tvGroups
            // 
            this.tvGroups.AllowDrop = true;
            this.tvGroups.BackColor = System.Drawing.Color.White;
            this.tvGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvGroups.CheckBoxes = true;
            this.tvGroups.ContextMenuStrip = this.cmsSelectAll;
            this.tvGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGroups.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tvGroups.FullRowSelect = true;
            this.tvGroups.HideSelection = false;
            this.tvGroups.HotTracking = true;
            this.tvGroups.Location = new System.Drawing.Point(0, 0);
            this.tvGroups.Name = "tvGroups";
            this.tvGroups.ShowNodeToolTips = true;
            this.tvGroups.Size = new System.Drawing.Size(357, 298);
            this.tvGroups.TabIndex = 1;
            this.tvGroups.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvGroups_AfterCheck);
            // 
            // cmsSelectAll
            // 
            this.cmsSelectAll.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsSelectAll.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsSelectAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSelectAll});
            this.cmsSelectAll.Name = "cmsSelectAll";
            this.cmsSelectAll.Size = new System.Drawing.Size(143, 26);
            // 
            // tsmiSelectAll
            // 
            this.tsmiSelectAll.CheckOnClick = true;
            this.tsmiSelectAll.Name = "tsmiSelectAll";
            this.tsmiSelectAll.Size = new System.Drawing.Size(142, 22);
            this.tsmiSelectAll.Text = "Выбрать все";
            this.tsmiSelectAll.Click += new System.EventHandler(this.tsmiSelectAll_Click);
            // 
            // FDictionaryGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(373, 381);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FDictionaryGroups";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выберите группы";
            this.tlpMain.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbGroups.Panel)).EndInit();
            this.kgbGroups.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbGroups)).EndInit();
            this.kgbGroups.ResumeLayout(false);
            this.cmsSelectAll.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
