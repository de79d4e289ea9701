/*
 * Edits one loyalty rule record: its name, validity date, priority, object, launch type and note,
 * plus a rule body that is either built as a wizard tree of conditions and actions or typed as a
 * free C# script. The constructor loads the record into the controls, then PreparingRules picks
 * wizard or script-only mode and sets loyalitySystem.Rule, which PreparingTreeView mirrors into
 * the four root nodes of tvMain. Each tree node's Tag holds the same ConditionNode kept in the
 * rule, so the add, edit and remove handlers change model and tree together and then call
 * PreparingDescription. Save validates, compiles and then updates or adds the record.
 */
using FastColoredTextBoxNS;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FlowLayoutPanel = System.Windows.Forms.FlowLayoutPanel;
using Label = System.Windows.Forms.Label;
using Padding = System.Windows.Forms.Padding;
using TableLayoutPanel = System.Windows.Forms.TableLayoutPanel;
using TreeNode = System.Windows.Forms.TreeNode;
using TreeView = System.Windows.Forms.TreeView;

namespace LormeVan.UI
{
    public partial class FLoyalityRuleEdit : Form
    {
        /// <summary>
        /// The record being edited. Its Rule holds four ConditionNode roots (Conditions,
        /// ItemConditions, Actions, ItemActions) that the tree handlers change in place. The code
        /// treats ID &gt; 0 as editing an existing record and ID == 0 as creating a new one.
        /// </summary>
        private readonly LoyaltySystem loyalitySystem;
        private List<DictionaryGroups> objectsGroups;
        private List<DictionaryGroups> partnersGroups;
        private List<DictionaryGroups> goodsGroups;

        /// <summary>
        /// ID of the object shown in ktbObject, or 0 when none is chosen. It is filled from the
        /// record in the constructor, replaced by bsaSelectObject_Click and written back to the
        /// record by Save.
        /// </summary>
        private int objectId;

        /// <summary>
        /// Styles used by fctbDescription_TextChanged: blue for bracketed text, red bold for the
        /// words Если, Или and comparison operators, and dark orange bold for the word Тогда.
        /// </summary>
        private readonly TextStyle blueStyle = new TextStyle(Brushes.Blue, null, FontStyle.Regular);
        private readonly TextStyle redStyle = new TextStyle(Brushes.Red, null, FontStyle.Bold);
        private readonly TextStyle orangeStyle = new TextStyle(Brushes.DarkOrange, null, FontStyle.Bold);

        /// <summary>
        /// A null argument gives a fresh LoyaltySystem, so the form opens in create mode.
        /// InitializeComponent has to run before any control is touched, and the three Preparing
        /// calls at the end depend on the record fields having been read first.
        /// </summary>
        public FLoyalityRuleEdit(LoyaltySystem loyalitySystem = null)
        {
            this.loyalitySystem = loyalitySystem ?? new LoyaltySystem();
            InitializeComponent();

            // Default launch type for a new rule. The edit branch below overwrites it, and because
            // the combo has exactly three items, a stored TypeStart outside 0..2 makes the
            // SelectedIndex setter throw.
            cbTypeStart.SelectedIndex = 0;

            if (this.loyalitySystem.ID > 0)
            {
                //Редактирование

                Text = Lang.ИзменениеПравилаЛояльности;

                ktbName.Text = loyalitySystem.Name;
                fctbScript.Text = loyalitySystem.Script;
                // The designer sets MinDate to 1 Jan 1900, so a stored ValidityDate earlier than
                // that would make this assignment throw.
                dtpValidityDate.Value = loyalitySystem.ValidityDate;
                // nudPriority allows 0..255, the same range as the byte that Save writes back with
                // Convert.ToByte, so a stored Priority always fits.
                nudPriority.Value = loyalitySystem.Priority;
                // With no linked object, the id is stored as 0 and the text box is left empty
                // through the null-conditional DisplayName.
                objectId = loyalitySystem.Object == null ? 0 : loyalitySystem.Object.ID;
                ktbObject.Text = loyalitySystem.Object?.DisplayName;
                cbTypeStart.SelectedIndex = loyalitySystem.TypeStart;
                ktbNote.Text = loyalitySystem.Note;
            }
            // PreparingRules must run before PreparingTreeView because it assigns
            // loyalitySystem.Rule and may tick cbUseOnlyScript, and PreparingTreeView reads both.
            PreparingRules();

            PreparingCondition();

            PreparingTreeView();

        }

        /// <summary>
        /// Sets loyalitySystem.Rule for one of three cases: a new record gets an empty initialized
        /// rule; an existing record with no wizard JSON opens in script-only mode with a fresh
        /// rule; otherwise the rule is rebuilt from ScriptJson.
        /// </summary>
        private void PreparingRules()
        {
            // A new record gets an empty initialized rule and stays in wizard mode; there is no
            // stored script to keep.
            if (loyalitySystem.ID == 0)
            {
                loyalitySystem.Rule = new LoyalityRule();
                loyalitySystem.Rule.Initialize();
                return;
            }

            // Save stores an empty ScriptJson whenever "use only script" is ticked, so a blank
            // value here means the record was saved in script-only mode and the wizard cannot
            // rebuild it.
            if (string.IsNullOrWhiteSpace(loyalitySystem.ScriptJson))
            {
                //Правило было создано через скрипт (possibly create via script)
                //убираем мастер и используем только скрипт
                cbUseOnlyScript.Checked = true;
                // Setting Checked in code does not raise the Click event, so the two steps
                // cbUseOnlyScript_Click would take for the checked state are repeated here by
                // hand, without its message box.
                fctbScript.ReadOnly = false;
                kpWizard.Hide();

                //Создаем новый, чтобы пользователь мог сформировать мастер и сохранить.
                loyalitySystem.Rule = new LoyalityRule();
                // The fresh rule only matters if the user unticks script-only mode; Save then
                // generates the script from this wizard rule instead of the hand-written text.
                loyalitySystem.Rule.Initialize();
                return;
            }

            //устанавливаем страницу мастера
            kdnMain.SelectedPage = kpWizard;

            // Wizard mode: the rule tree is restored from the JSON that Save wrote with
            // ToSerializeJson.
            loyalitySystem.Rule = loyalitySystem.ScriptJson.ToDeSerializeJson<LoyalityRule>();
        }

        /// <summary>
        /// Fills the "Добавить" menu. Each item's Tag is an ItemSimple pairing an ERuleTypes value
        /// with the Name of the root tree node it belongs to. cmsAddNode_Opening shows only the
        /// items whose name matches the selected branch, and cmsAddNode_ItemClicked dispatches on
        /// the ID. The names must match the Name values the designer gives the four roots.
        /// </summary>
        private void PreparingCondition()
        {
            // General conditions, shown when the selection is inside the tnOperation branch.
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ДипазонДат) { Tag = new ItemSimple((int)ERuleTypes.DateRange, "tnOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ДипазонВремени) { Tag = new ItemSimple((int)ERuleTypes.TimeRange, "tnOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ДниНедели) { Tag = new ItemSimple((int)ERuleTypes.DaysOfWeek, "tnOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ТипОперации) { Tag = new ItemSimple((int)ERuleTypes.OperType, "tnOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ТипОплаты) { Tag = new ItemSimple((int)ERuleTypes.PayType, "tnOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.Objects) { Tag = new ItemSimple((int)ERuleTypes.Objects, "tnOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ГруппыОбъектов) { Tag = new ItemSimple((int)ERuleTypes.ObjectsGroups, "tnOperation") });            
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.Partners) { Tag = new ItemSimple((int)ERuleTypes.Partners, "tnOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ГруппыПартнёров) { Tag = new ItemSimple((int)ERuleTypes.PartnersGroups, "tnOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ОборотПартнёра) { Tag = new ItemSimple((int)ERuleTypes.PartnerTurnover, "tnOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ДеньРождения) { Tag = new ItemSimple((int)ERuleTypes.PartnerBirthday, "tnOperation") });
            // Per-item conditions, shown inside the tnItemsOperation branch.
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.Goods) { Tag = new ItemSimple((int)ERuleTypes.Goods, "tnItemsOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ГруппыТоваров) { Tag = new ItemSimple((int)ERuleTypes.GoodsGroups, "tnItemsOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.КолВоТовараВСтроке) { Tag = new ItemSimple((int)ERuleTypes.ItemQuanity, "tnItemsOperation") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.Модификаторы) { Tag = new ItemSimple((int)ERuleTypes.Modifiers, "tnItemsOperation") });

            // General actions, shown inside the tnAction branch.
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ИзменитьСНО) { Tag = new ItemSimple((int)ERuleTypes.ChangeTaxSystem, "tnAction") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ИзменитьБонусы) { Tag = new ItemSimple((int)ERuleTypes.ChangeBonuses, "tnAction") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ОтправкаЧекаНаФиксированныйEMail) { Tag = new ItemSimple((int)ERuleTypes.SendEmail, "tnAction") });
            cmsAddNode.Items.Add(new ToolStripMenuItem("Добавить товар") { Tag = new ItemSimple((int)ERuleTypes.AddProduct, "tnAction") });
            cmsAddNode.Items.Add(new ToolStripMenuItem("Воспроизвести звук") { Tag = new ItemSimple((int)ERuleTypes.PlaySound, "tnAction") });

            // Per-item actions, shown inside the tnItemAction branch.
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ИзменитьЦену) { Tag = new ItemSimple((int)ERuleTypes.ChangePrice, "tnItemAction") });
            cmsAddNode.Items.Add(new ToolStripMenuItem("Изменить цену модификатора") { Tag = new ItemSimple((int)ERuleTypes.ChangePriceModifier, "tnItemAction") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ИзменитьСкидку) { Tag = new ItemSimple((int)ERuleTypes.ChangeDiscount, "tnItemAction") });
            cmsAddNode.Items.Add(new ToolStripMenuItem(Lang.ИзменитьНДС) { Tag = new ItemSimple((int)ERuleTypes.ChangeVatGroup, "tnItemAction") });
        }


        /// <summary>
        /// Copies loyalitySystem.Rule into tvMain for an existing wizard rule. Conditions are shown
        /// two levels deep (a top node and its OR children), while actions are shown one level
        /// deep. Each TreeNode's Tag is the same ConditionNode instance as in the rule, so later
        /// edits through the Tag change the model directly.
        /// </summary>
        private void PreparingTreeView()
        {

            try
            {
                // A new record has an empty rule, so the roots stay empty and there is nothing to
                // describe yet.
                if (loyalitySystem.ID == 0)
                {
                    return;
                }

                // In script-only mode the rule is the fresh placeholder from PreparingRules, so
                // there is nothing to show.
                if (cbUseOnlyScript.Checked)
                {
                    return;
                }

                // Depends on the designer's root order: 0 tnOperation, 1 tnItemsOperation, 2
                // tnAction, 3 tnItemAction. RemoveNode and cmsAddNode_ItemClicked use the same
                // indices.
                var rootTreeOperation = tvMain.Nodes[0];
                var rootTreeItemsOperation = tvMain.Nodes[1];
                var rootTreeAction = tvMain.Nodes[2];
                var rootTreeItemAction = tvMain.Nodes[3];

                foreach (var condition in loyalitySystem.Rule.Conditions.Nodes)
                {
                    TreeNode tn = new TreeNode
                    {
                        Text = condition.TypeName,
                        Tag = condition
                    };

                    rootTreeOperation.Nodes.Add(tn);

                    // Nodes may be null. The lifted comparison null > 0 is false, so a node
                    // without OR children is skipped instead of throwing.
                    if (condition.Nodes?.Count > 0)
                    {
                        foreach (var nCondition in condition.Nodes)
                        {
                            tn.Nodes.Add(new TreeNode
                            {
                                Text = nCondition.TypeName,
                                Tag = nCondition
                            });
                        }
                    }
                }

                foreach (var ItemCondition in loyalitySystem.Rule.ItemConditions.Nodes)
                {
                    TreeNode tn = new TreeNode
                    {
                        Text = ItemCondition.TypeName,
                        Tag = ItemCondition
                    };

                    rootTreeItemsOperation.Nodes.Add(tn);


                    if (ItemCondition.Nodes?.Count > 0)
                    {
                        foreach (var nItemCondition in ItemCondition.Nodes)
                        {
                            tn.Nodes.Add(new TreeNode
                            {
                                Text = nItemCondition.TypeName,
                                Tag = nItemCondition
                            });
                        }
                    }
                }

                foreach (var Action in loyalitySystem.Rule.Actions.Nodes)
                {
                    TreeNode tn = new TreeNode
                    {
                        Text = Action.TypeName,
                        Tag = Action
                    };

                    rootTreeAction.Nodes.Add(tn);

                }

                foreach (var ItemAction in loyalitySystem.Rule.ItemActions.Nodes)
                {
                    TreeNode tn = new TreeNode
                    {
                        Text = ItemAction.TypeName,
                        Tag = ItemAction
                    };

                    rootTreeItemAction.Nodes.Add(tn);
                }

                // This also replaces the script text loaded in the constructor with a script
                // freshly generated from the deserialized rule, so the wizard view and the script
                // tab agree.
                PreparingDescription();

                tvMain.ExpandAll();
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so the form still opens with whatever part of the
                // tree was built before the exception.
                AppLogs.MessageLog(ex, "Method [FLoyalityRuleEdit.PreparingTreeView]");
            }

        }

        /// <summary>
        /// Validates the name, takes the script (hand-written or generated from the wizard),
        /// compiles it, and then updates an existing record or adds a new one. DialogResult is set
        /// to OK only at the very end. Every early exit leaves it other than OK, so a modal form
        /// stays open for the user to correct things.
        /// </summary>
        private void Save()
        {
            if (!CheckDataSave())
            {
                AppLogs.ShowWarning(Lang.ДанныеЗаполненыНеВерно);
                // Resets the result so that a modal form is not closed by this click.
                DialogResult = DialogResult.None;
                return;
            }

            // try get the script that was either created from the wizard, or edited manually.
            string scriptSup = fctbScript.Text;

            // In wizard mode the script tab is read-only and is replaced by a script generated
            // from the rule, so any text currently in fctbScript is ignored.
            if (!cbUseOnlyScript.Checked)
            {
                // if 'use only script' is unchecked, then this is supposed to be a rule created in the wizard
                // create a script from the wizard's settings, replacing all contents of the script tab
                loyalitySystem.Rule.BuildScript(out scriptSup);
            }

            // A blank script is refused with a warning and nothing is stored. DialogResult is not
            // changed on this path.
            if (string.IsNullOrWhiteSpace(scriptSup))
            {
                AppLogs.ShowWarning("Скрипт правила пустой.");
                return;
            }

            // compile the script: if an error occurs, offer to (1) save faulty script or (2) stay in the editor and fix it.
            scriptSup = scriptSup.Trim();
            // Stays null when the script compiles. It is set when the user decides to store a
            // script that fails to compile, and the branches below then apply it.
            byte? statusOverride = null;

            // Compiles the script under the rule's name. On failure the messages and details are
            // formatted once, then both written to the log and shown in the expandable part of the
            // question dialog.
            if (!LoyalityRule.ValidateScript(scriptSup, ktbName.Text, out string compileMessages, out string compileDetails))
            {
                string displayMessages = LoyalityRule.FormatCompileDetails(compileMessages, compileDetails);
                AppLogs.MessageLog("Ошибка компиляции правила лояльности «" + ktbName.Text + "»:\n" + displayMessages);

                var result = MessageExtra.ShowQuestion_ExpandText(this,
                    "Ошибка в скрипте правила",
                    "Скрипт правила содержит ошибки компиляции. Как поступить?",
                    "Всё равно сохранить.",
                    "Правило будет сохранено со статусом «Отключено» и не будет применяться, пока его не включат и не исправят.",
                    "Не сохранять.",
                    "Остаться в редакторе и исправить скрипт.",
                    "", "", "Подробности ошибки и полный скрипт обёртки можно раскрыть ниже.", "",
                    "Подробности ошибки и скрипт", displayMessages);

                // Any answer other than Yes, including closing the dialog, keeps the form open so
                // the script can be fixed.
                if (result != DialogResult.Yes)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                // Marks the save as a forced one. A new record gets this value as Status before
                // Add, and an existing one is switched with UpdateStatus(false) after Update,
                // matching the dialog's wording about the rule being stored disabled.
                statusOverride = (byte)0;
            }

            // Script-only saves store an empty JSON. PreparingRules reads that back on the next
            // open as "script-only mode". Wizard saves store the indented JSON of the rule tree.
            var scriptJson = cbUseOnlyScript.Checked ? string.Empty : loyalitySystem.Rule.ToSerializeJson(Newtonsoft.Json.Formatting.Indented);

            // The existing record is updated in one call. If Update returns false the method
            // returns before DialogResult becomes OK.
            if (loyalitySystem.ID > 0)
            {
                if (!loyalitySystem.Update(ktbName.Text,
                    scriptSup,
                    scriptJson,
                    dtpValidityDate.Value,
                    (byte)cbTypeStart.SelectedIndex,
                    Convert.ToByte(nudPriority.Value),
                    objectId,
                    ktbNote.Text)) 
                {
                    return;
                }

                // Short-circuit: UpdateStatus runs only after a forced save of a failing script.
                // Its failure also keeps the form open.
                if (statusOverride.HasValue && !loyalitySystem.UpdateStatus(false))
                {
                    return;
                }
            }
            else
            {
                // A new record is filled field by field from the controls and persisted with Add.
                // The launch type is the combo index, 0..2.
                loyalitySystem.Name = ktbName.Text;
                loyalitySystem.Script = scriptSup;
                loyalitySystem.ScriptJson = scriptJson;
                loyalitySystem.ValidityDate = dtpValidityDate.Value;
                loyalitySystem.Priority = Convert.ToByte(nudPriority.Value);
                loyalitySystem.ObjectID = objectId;                
                loyalitySystem.Note = ktbNote.Text;
                loyalitySystem.TypeStart = (byte)cbTypeStart.SelectedIndex;
                if (statusOverride.HasValue)
                {
                    loyalitySystem.Status = statusOverride.Value;
                }
                // A failed Add leaves the form open with the entered data.
                if (!loyalitySystem.Add()) return;
            }

            // Closes a modal form with OK; the caller can then read the saved loyalitySystem.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The only required field is the name. A blank or whitespace-only name moves the focus to
        /// that box and makes Save show a warning.
        /// </summary>
        private bool CheckDataSave()
        {
            if (string.IsNullOrWhiteSpace(ktbName.Text))
            {
                ktbName.Focus();
                return false;
            }

            return true;
        }

        #region Tree ContextMenuStrip
        /// <summary>
        /// Limits the add menu to the branch of the current selection. With nothing selected, the
        /// first root (general conditions) is chosen. For a root, its own Name is used; for a
        /// level-one node, its parent's Name is used. Only the four roots have a Name, so an empty
        /// name returns early and leaves item visibility as it was.
        /// </summary>
        private void cmsAddNode_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (tvMain.SelectedNode == null)
            {
                tvMain.SelectedNode = tvMain.Nodes[0];
            }
            var name = tvMain.SelectedNode.Parent == null ? tvMain.SelectedNode.Name : tvMain.SelectedNode.Parent.Name;

            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            foreach (ToolStripItem menuItem in cmsAddNode.Items)
            {
                // Every item in cmsAddNode comes from PreparingCondition with an ItemSimple tag,
                // so the cast holds. Example: with a node under tnAction selected, only the five
                // items tagged "tnAction" stay visible.
                menuItem.Visible = ((ItemSimple)menuItem.Tag).Name.Equals(name);
            }
        }

        /// <summary>
        /// Works out where a chosen type goes and then calls AddEditNode. parentRule stays null for
        /// a new top-level node and is set to an existing condition when the new node should become
        /// an OR child of it. The selection is moved first, because the AddEdit handlers add their
        /// TreeNode under tvMain.SelectedNode.
        /// </summary>
        private void cmsAddNode_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (tvMain.SelectedNode == null) return;

            ConditionNode parentRule = null;
            int typeId = ((ItemSimple)e.ClickedItem.Tag).ID;
            ERuleTypes ruleType = (ERuleTypes)typeId;
            switch (ruleType)
            {
                // Item conditions. A type already present at the top level or as an OR child
                // blocks the addition.
                case ERuleTypes.Goods:
                case ERuleTypes.GoodsGroups:
                case ERuleTypes.Modifiers:
                    //tnItemsOperation
                    if (!IsCheckNode(loyalitySystem.Rule.ItemConditions, typeId, false))
                    {
                        return;
                    }
                    // The roots carry no Tag, so a selected root gives null (new top-level node).
                    // A selected level-one condition becomes the OR parent: for example, with a
                    // Goods node selected, choosing GoodsGroups adds GoodsGroups as its OR child.
                    parentRule = (ConditionNode)tvMain.SelectedNode.Tag;
                    // if level 2 or greater
                    if (tvMain.SelectedNode.Level >= 2)
                    {
                        // OR nesting is one level deep, so a selected OR child is replaced by its
                        // parent, and the new node joins that parent's OR group.
                        tvMain.SelectedNode = tvMain.SelectedNode.Parent;
                        parentRule = (ConditionNode)tvMain.SelectedNode.Tag;
                    }
                    break;
                // Price change goes in at the top level of the item-action root. Its duplicate
                // check is against ItemActions, and parentRule stays null.
                case ERuleTypes.ChangePrice:
                    //Изменение цены
                    if (!IsCheckNode(loyalitySystem.Rule.ItemActions, typeId, false))
                    {
                        return;
                    }
                    tvMain.SelectedNode = tvMain.Nodes[3];
                    break;
                // All remaining types are checked for duplicates against Rule.Conditions before
                // being placed.
                default:
                    {
                        if (!IsCheckNode(loyalitySystem.Rule.Conditions, typeId, false))
                        {
                            return;
                        }

                        // Actions are flat: they always go in at top level under their own root.
                        var branch = ((ItemSimple)e.ClickedItem.Tag).Name;
                        // Action types are moved to their own root, so parentRule stays null and
                        // AddEditNode creates a new top-level action there.
                        if (branch == "tnAction" || branch == "tnItemAction")
                        {
                            tvMain.SelectedNode = tvMain.Nodes[branch == "tnAction" ? 2 : 3];
                            break;
                        }

                        // Same placement rule as the item-condition case: a root gives a top-level
                        // node, and a level-one node becomes the OR parent.
                        parentRule = (ConditionNode)tvMain.SelectedNode.Tag;
                        // if level 2 or greater
                        if (tvMain.SelectedNode.Level >= 2)
                        {
                            tvMain.SelectedNode = tvMain.SelectedNode.Parent;
                            parentRule = (ConditionNode)tvMain.SelectedNode.Tag;
                        }
                    }
                    break;
            }

            AddEditNode(typeId, parentRule);
        }

        /// <summary>
        /// Edits the selected rule node in place. Roots have no Tag and are ignored.
        /// cmsMain_Opening already hides this menu for them.
        /// </summary>
        private void tsmiEdit_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode?.Tag == null)
            {
                return;
            }

            var rule = (ConditionNode)tvMain.SelectedNode.Tag;
            // isEdit true stops AddEditNode from treating the node as an OR parent, so the handler
            // overwrites the node's own values.
            AddEditNode(rule.TypeId, rule, true);
        }       

        /// <summary>
        /// Returns true when a node of typeId may be added. It looks at the top-level nodes of the
        /// given collection and at their direct OR children. An edit is always allowed. The add
        /// menu is closed before the message box so it does not stay open behind the dialog.
        /// </summary>
        private bool IsCheckNode(ConditionNode rule, int typeId, bool isEdit)
        {
            if (isEdit)
            {
                return true;
            }

            // && binds tighter than ||, so the null check on n.Nodes protects the inner Any.
            if (rule.Nodes.Any(n => n.TypeId == typeId || n.Nodes != null && n.Nodes.Any(nn => nn.TypeId == typeId)))
            {
                cmsAddNode.Close();
                MessageBox.Show("Условие данного типа уже присутствует");
                return false;
            }

            return true;
        }
        
        private void tsmiRemove_Click(object sender, EventArgs e)
        {
            RemoveNode();
        }

        /// <summary>
        /// Deletes the selected rule node from both the model and the tree. A node with OR children
        /// is refused, and the user must confirm. The owning collection is found from the root's
        /// Name, and the node is removed either at the top level or from whichever parent holds it.
        /// Then the description and script are rebuilt.
        /// </summary>
        private void RemoveNode()
        {
            try
            {
                if (tvMain.SelectedNode?.Tag == null)
                {
                    return;
                }

                // Deleting a parent first would drop its OR children from the tree without
                // clearing them from the model, so the children must be removed first.
                if (tvMain.SelectedNode.Nodes?.Count > 0)
                {
                    MessageExtra.ShowWarning(this, "Нельзя удалить условие", "Имеются вложенные условия. Удалите вложенные условия перед удалением основного.");
                    return;
                }

                //Если пользователь выбрал не Ok
                if (MessageExtra.ShowQuestion(this, "Удалить условие?", "Вы действительно хотите удалить выбранное условие?", "Удалить", "", "", "", "Отмена") != DialogResult.Yes)
                {
                    return;
                }

                var node = (ConditionNode)tvMain.SelectedNode.Tag;

                //Получаем основной элемент TreeView
                var tn = tvMain.SelectedNode;
                // Climbs to the root, whose Name tells which of the four rule collections owns the
                // node.
                while (tn.Parent != null)
                {
                    tn = tn.Parent;
                }

                //В зависимости от того, какой это основной элемент в нем ищем для удаления
                ConditionNode rule;
                switch (tn.Name)
                {
                    case "tnOperation":
                        rule = loyalitySystem.Rule.Conditions;
                        break;
                    case "tnItemsOperation":
                        rule = loyalitySystem.Rule.ItemConditions;
                        break;
                    case "tnAction":
                        rule = loyalitySystem.Rule.Actions;
                        break;
                    case "tnItemAction":
                        rule = loyalitySystem.Rule.ItemActions;
                        break;
                    default:
                        rule = loyalitySystem.Rule.Conditions;
                        break;
                }

                //В зависимости от уровня связанности в nodes [1] удаляем выбранный элемент
                if (rule.Nodes.Any(n => n.Equals(node)))
                {
                    rule.Nodes.Remove(node);
                }

                else
                {
                    // Otherwise the node is an OR child. Remove is tried on every parent's child
                    // list; lists that do not hold it just return false.
                    for (var i = 0; i < rule.Nodes.Count; i++)
                    {
                        if (rule.Nodes[i].Nodes == null || rule.Nodes[i].Nodes.Count == 0)
                        {
                            continue;
                        }
                        rule.Nodes[i].Nodes.Remove(node);
                    }
                }

                // The tree node is removed only after the model, so a failure above (logged in the
                // catch) leaves the two still matching.
                tvMain.SelectedNode.Remove();

                PreparingDescription();

                tvMain.ExpandAll();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FLoyalityRuleEdit.RemoveNode]");
            }
        }

        /// <summary>
        /// Dispatches an add or edit to the handler for typeId. Every type offered in the add menu
        /// has a case. The node argument has three meanings: null means a new top-level node under
        /// the selected root; a node with isEdit false is the parent that receives a new OR child;
        /// a node with isEdit true is changed in place. Afterwards the description and script
        /// preview are rebuilt.
        /// </summary>
        private void AddEditNode(int typeId, ConditionNode node, bool isEdit = false)
        {
            try
            {
                // Example: cmsAddNode_ItemClicked with a level-one condition selected passes that
                // condition and isEdit false, so isOrNode is true. tsmiEdit_Click passes isEdit
                // true, so it stays false.
                var isOrNode = false;
                //если node есть и это не редактирование, то добавляется условие «или»
                if (node != null && !isEdit)
                {
                    isOrNode = true;
                }

                switch ((ERuleTypes)typeId)
                {
                    case ERuleTypes.PayType:
                        AddEditPayType(node, isOrNode);
                        break;
                    case ERuleTypes.OperType:
                        AddEditOperType(node, isOrNode);
                        break;
                    case ERuleTypes.Objects:
                        AddEditDictionary(node, isOrNode, ECodeDataType.Objects, typeId);
                        break;
                    case ERuleTypes.ObjectsGroups:
                        AddEditDictionaryGroup(node, isOrNode, ECodeDataType.Objects, typeId);
                        break;
                    case ERuleTypes.Partners:
                        AddEditDictionary(node, isOrNode, ECodeDataType.Partners, typeId);
                        break;
                    case ERuleTypes.PartnersGroups:
                        AddEditDictionaryGroup(node, isOrNode, ECodeDataType.Partners, typeId);
                        break;
                    case ERuleTypes.PartnerBirthday:
                        AddEditPartnerBirthday(node, isOrNode);
                        break;
                    case ERuleTypes.PartnerTurnover:
                        AddEditPartnerTurnover(node, isOrNode);
                        break;
                    case ERuleTypes.DateRange:
                        AddEditDateRange(node, isOrNode);
                        break;
                    case ERuleTypes.TimeRange:
                        AddEditTimeRange(node, isOrNode);
                        break;
                    case ERuleTypes.DaysOfWeek:
                        AddEditDaysOfWeek(node, isOrNode);
                        break;
                    case ERuleTypes.Goods:
                    case ERuleTypes.Modifiers:
                        AddEditDictionary(node, isOrNode, ECodeDataType.Goods, typeId, true);
                        break;
                    case ERuleTypes.GoodsGroups:
                        AddEditDictionaryGroup(node, isOrNode, ECodeDataType.Goods, typeId, true);
                        break;
                    case ERuleTypes.ItemQuanity:
                        RuleValueEdit(node, typeId, isOrNode, true);
                        break;
                    case ERuleTypes.ChangeTaxSystem:
                        ChangeTaxSystem(node);
                        break;
                    case ERuleTypes.ChangeBonuses:
                        // Bonuses are a general action, so isActions true stores them in
                        // Rule.Actions. The price and discount cases below pass false and go to
                        // Rule.ItemActions.
                        EnterValue(node, typeId, true);
                        break;
                    case ERuleTypes.SendEmail:
                        EnterEmail(node);
                        break;
                    case ERuleTypes.AddProduct:
                        AddProduct(node);
                        break;
                    case ERuleTypes.PlaySound:
                        PlaySound(node);
                        break;
                    case ERuleTypes.ChangePrice:
                    case ERuleTypes.ChangePriceModifier:
                        EnterValue(node, typeId, false);
                        break;
                    case ERuleTypes.ChangeDiscount:
                        EnterValue(node, typeId, false);
                        break;
                    case ERuleTypes.ChangeVatGroup:
                        ChangeVatGroup(node);
                        break;
                }

                PreparingDescription();

                tvMain.ExpandAll();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FLoyalityRuleEdit.AddEditNode]");
            }
        }

        //ПРИСУТСТВУЕТ
        private void AddEditPayType(ConditionNode node, bool isOrNode)
        {
            // Same pattern as the other condition handlers. If the dialog is cancelled, nothing
            // changes. A null node creates a top-level condition and a TreeNode under the selected
            // root. An OR request adds a child to the given node and a TreeNode under the selected
            // parent. Otherwise the existing node's values are overwritten in place.
            var typeId = 1;

            using (FSelectOperType fSelectOperType = new FSelectOperType(EFormMethod.PayType))
            {
                if (fSelectOperType.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueInt = fSelectOperType.OperType
                    };

                    loyalitySystem.Rule.Conditions.Add(node);

                    // Here tvMain.SelectedNode is the root chosen by cmsAddNode_ItemClicked,
                    // because a null node comes from a root's empty Tag.
                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }


                if (isOrNode)
                {
                    // The OR child keeps the same type id as its siblings, with IsOrNode marking
                    // it as an alternative to the parent condition.
                    var nn = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueInt = fSelectOperType.OperType,
                        IsOrNode = isOrNode
                    };

                    node.AddNode(nn);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = nn.TypeName,
                        Tag = nn
                    });

                    return;
                }

                // Edit in place: the TreeNode already holds this object in its Tag, so the model
                // is updated without touching the tree.
                node.TypeId = 1;
                node.ValueInt = fSelectOperType.OperType;
            }
        }

        //ПРИСУТСТВУЕТ
        private void AddEditOperType(ConditionNode node, bool isOrNode)
        {
            // Same flow as AddEditPayType, with the operation-type picker and its own hard-coded
            // type id.
            var typeId = 0;

            using (FSelectOperType fSelectOperType = new FSelectOperType(EFormMethod.OperType))
            {
                if (fSelectOperType.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueInt = fSelectOperType.OperType
                    };

                    loyalitySystem.Rule.Conditions.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                if (isOrNode)
                {
                    var nn = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueInt = fSelectOperType.OperType,
                        IsOrNode = isOrNode
                    };

                    node.AddNode(nn);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = nn.TypeName,
                        Tag = nn
                    });

                    return;
                }

                node.TypeId = 0;
                node.ValueInt = fSelectOperType.OperType;
            }
        }

        //СОД/НЕСОД - Объект - Партнер - Товар - Модификатор
        private void AddEditDictionary(ConditionNode node, bool isOrNode, ECodeDataType eCodeDataType, int typeId, bool isItemConditions = false)
        {
            // Handles object, partner, goods and modifier lists. isItemConditions chooses the
            // collection for a new top-level node. The dialog allows several items, and their IDs
            // become ValuesInt. An empty selection is stored as an empty list.
            var rule = isItemConditions ? loyalitySystem.Rule.ItemConditions : loyalitySystem.Rule.Conditions;
            using (FDictionary fDictionary = new FDictionary())
            {
                fDictionary.TypeData = (int)eCodeDataType;
                fDictionary.TypeChange = (int)TypesChanges.multiply;
                //Если пользователь закрыл форму FSelectDictionary без выбора элемента
                if (fDictionary.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // Asks whether the rule needs the selected data to be present or absent. Yes
                // stores IsValue true (present), and the other answer stores false. Cancel at this
                // point aborts before any node is created or changed.
                var dr = MessageExtra.ShowQuestion(
                        this, 
                        "Присутствуют или отсутствуют данные", 
                        "Выберите будет ли правило проверять присутствуют или отсутствуют выбранные данные",
                        "Присутствует", 
                        "Правило выполняется, только если содержатся выбранные данные", 
                        "Отсутствует",
                        "Правило выполняется, только если отсутствуют выбранные данные", 	"", "", "", "");

                if (dr == DialogResult.Cancel)
                {
                    return;
                }

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValuesInt = fDictionary.selectedItems.Select(i => i.ID).ToList(),
                        IsValue = dr == DialogResult.Yes
                    };

                    rule.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                if (isOrNode)
                {
                    var nn = new ConditionNode
                    {
                        TypeId = typeId,
                        ValuesInt = fDictionary.selectedItems.Select(i => i.ID).ToList(),
                        IsOrNode = isOrNode,
                        IsValue = dr == DialogResult.Yes
                    };

                    node.AddNode(nn);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = nn.TypeName,
                        Tag = nn
                    });

                    return;
                }

                node.TypeId = typeId;
                node.ValuesInt = fDictionary.selectedItems.Select(i => i.ID).ToList();
                node.IsValue = dr == DialogResult.Yes;
            }
        }

        //СОД/НЕСОД - Группы Объектов - Партнеров - Товаров - Модификаторов
        private void AddEditDictionaryGroup(ConditionNode node, bool isOrNode, ECodeDataType eCodeDataType, int typeId, bool isItemConditions = false)
        {
            // Pre-selects the node's current groups as a comma list. For example, ValuesInt [3, 7]
            // becomes "3,7". A new node starts with nothing pre-selected.
            var goodsGroupId = node == null ? string.Empty : string.Join(",", node.ValuesInt);
            var rule = isItemConditions ? loyalitySystem.Rule.ItemConditions : loyalitySystem.Rule.Conditions;
            using (FDictionaryGroups fDictionaryGroups = new FDictionaryGroups(eCodeDataType, goodsGroupId))
            {
                //Если пользователь закрыл форму FSelectDictionary без выбора элемента
                if (fDictionaryGroups.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // An empty group selection aborts without creating or changing a node.
                if (string.IsNullOrWhiteSpace(fDictionaryGroups.GroupsID))
                {
                    return;
                }

                // Same present or absent question as for dictionary items. Only a Yes answer
                // stores IsValue true.
                DialogResult dr = MessageExtra.ShowQuestion(
                        this, 
                        "Присутствуют или отсутствуют группы", 
                        "Выберите будет ли правило проверять присутствуют или отсутствуют выбранные группы",
                        "Присутствует", 
                        "Правило выполняется, только если содержатся выбранные группы", 
                        "Отсутствует",
                        "Правило выполняется, только если отсутствуют выбранные группы", 	"", "", "", "");

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValuesInt = fDictionaryGroups.GroupsID.Split(',').Select(int.Parse).ToList(),
                        IsValue = dr == DialogResult.Yes
                    };

                    rule.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                if (isOrNode)
                {
                    var nn = new ConditionNode
                    {
                        TypeId = typeId,
                        ValuesInt = fDictionaryGroups.GroupsID.Split(',').Select(int.Parse).ToList(),
                        IsOrNode = isOrNode,
                        IsValue = dr == DialogResult.Yes
                    };

                    node.AddNode(nn);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = nn.TypeName,
                        Tag = nn
                    });

                    return;
                }

                node.TypeId = typeId;
                node.ValuesInt = fDictionaryGroups.GroupsID.Split(',').Select(int.Parse).ToList();
                node.IsValue = dr == DialogResult.Yes;
            }
        }

        /// <summary>
        /// Birthday has no options: a new node always has IsValue true, and an OR child is added
        /// the same way.
        /// </summary>
        private void AddEditPartnerBirthday(ConditionNode node, bool isOrNode)
        {
            var typeId = 10;

            if (node == null)
            {
                node = new ConditionNode
                {
                    TypeId = typeId,
                    IsValue = true
                };

                loyalitySystem.Rule.Conditions.Add(node);

                tvMain.SelectedNode.Nodes.Add(new TreeNode
                {
                    Text = node.TypeName,
                    Tag = node
                });

                return;
            }

            if (isOrNode)
            {
                var nn = new ConditionNode
                {
                    TypeId = typeId,
                    IsValue = true,
                    IsOrNode = isOrNode
                };

                node.AddNode(nn);

                tvMain.SelectedNode.Nodes.Add(new TreeNode
                {
                    Text = nn.TypeName,
                    Tag = nn
                });

                return;
            }


            // There is nothing to edit, so the edit path goes to RemoveNode, which asks for
            // confirmation and deletes the selected node.
            RemoveNode();
        }

        /// <summary>
        /// The date range comes from FConditionOptions as one Condition string stored in
        /// ValueString.
        /// </summary>
        private void AddEditDateRange(ConditionNode node, bool isOrNode)
        {
            var typeId = 7;

            using (FConditionOptions fConditionOptions = new FConditionOptions(EPriceRule.DateRange))
            {
                if (fConditionOptions.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueString = fConditionOptions.Condition,
                    };

                    loyalitySystem.Rule.Conditions.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                if (isOrNode)
                {
                    var nn = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueString = fConditionOptions.Condition,
                        IsOrNode = isOrNode
                    };

                    node.AddNode(nn);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = nn.TypeName,
                        Tag = nn
                    });

                    return;
                }

                node.TypeId = typeId;
                node.ValueString = fConditionOptions.Condition;
            }
        }

        private void AddEditTimeRange(ConditionNode node, bool isOrNode)
        {
            var typeId = 9;

            using (FConditionOptions fConditionOptions = new FConditionOptions(EPriceRule.TimeRange))
            {
                if (fConditionOptions.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (node == null)
                {
                    // A new top-level node only arrives with isOrNode false, because AddEditNode
                    // sets it only for a non-null node, so IsOrNode ends up false here.
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueString = fConditionOptions.Condition,
                        IsOrNode = isOrNode
                    };

                    loyalitySystem.Rule.Conditions.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                if (isOrNode)
                {
                    var nn = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueString = fConditionOptions.Condition,
                        IsOrNode = isOrNode
                    };

                    node.AddNode(nn);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = nn.TypeName,
                        Tag = nn
                    });

                    return;
                }

                node.TypeId = typeId;
                node.ValueString = fConditionOptions.Condition;
            }
        }

        /// <summary>
        /// The chosen days come back as listDays and are stored as ValuesString.
        /// </summary>
        private void AddEditDaysOfWeek(ConditionNode node, bool isOrNode)
        {
            var typeId = 8;

            using (FConditionOptions fConditionOptions = new FConditionOptions(EPriceRule.DaysOfWeeks))
            {
                if (fConditionOptions.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValuesString = fConditionOptions.listDays
                    };

                    loyalitySystem.Rule.Conditions.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                if (isOrNode)
                {
                    var nn = new ConditionNode
                    {
                        TypeId = typeId,
                        ValuesString = fConditionOptions.listDays,
                        IsOrNode = isOrNode
                    };

                    node.AddNode(nn);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = nn.TypeName,
                        Tag = nn
                    });

                    return;
                }

                node.TypeId = typeId;
                node.ValuesString = fConditionOptions.listDays;
            }
        }

        /// <summary>
        /// Turnover keeps two values from the options dialog: the Condition string in ValueString
        /// and conditionAdv in ValueInt. Both are written on add, OR child and edit alike.
        /// </summary>
        private void AddEditPartnerTurnover(ConditionNode node, bool isOrNode)
        {
            var typeId = 6;

            using (FConditionOptions fConditionOptions = new FConditionOptions(EPriceRule.TurnoverSum))
            {
                if (fConditionOptions.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueString = fConditionOptions.Condition,
                        ValueInt = fConditionOptions.conditionAdv
                    };

                    loyalitySystem.Rule.Conditions.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                if (isOrNode)
                {
                    var nn = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueString = fConditionOptions.Condition,
                        ValueInt = fConditionOptions.conditionAdv,
                        IsOrNode = isOrNode
                    };

                    node.AddNode(nn);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = nn.TypeName,
                        Tag = nn
                    });

                    return;
                }
                node.TypeId = typeId;
                node.ValueString = fConditionOptions.Condition;
                node.ValueInt = fConditionOptions.conditionAdv;
            }
        }

        //Изменение цены - Сумма бонусов
        private void EnterValue(ConditionNode node, int typeId, bool isActions = false)
        {
            // There is no OR branch because actions are never nested: cmsAddNode_ItemClicked
            // passes a null node for actions, so a non-null node here always comes from
            // tsmiEdit_Click.
            var rule = isActions ? loyalitySystem.Rule.Actions : loyalitySystem.Rule.ItemActions;

            // Only a discount is entered as a percentage. Bonuses, price and modifier price
            // changes are entered as decimals.
            var calcType = typeId switch
            {
                //case "Изменить бонусы"
                (int)ERuleTypes.ChangeBonuses => ETypeEnterValue.Decimal,
                //case "Изменить скидку"
                (int)ERuleTypes.ChangeDiscount => ETypeEnterValue.Percentage,
                //case "Изменить цену":
                _ => ETypeEnterValue.Decimal,
            };

            using (FCheckPrice fCheckPrice = new FCheckPrice(calcType, false))
            {
                if (fCheckPrice.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueDecimal = fCheckPrice.NewValue
                    };

                    rule.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                node.TypeId = typeId;
                node.ValueDecimal = fCheckPrice.NewValue;
            }
        }

        /// <summary>
        /// The fixed e-mail address from the receipt dialog is stored in ValueString of a general
        /// action.
        /// </summary>
        private void EnterEmail(ConditionNode node)
        {
            var typeId = 21;

            using (FReceiptEmailSMS fReceiptEmailSMS = new FReceiptEmailSMS())
            {
                if (fReceiptEmailSMS.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueString = fReceiptEmailSMS.ClientAddress
                    };

                    loyalitySystem.Rule.Actions.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                node.TypeId = typeId;
                node.ValueString = fReceiptEmailSMS.ClientAddress;
            }
        }

        /// <summary>
        /// The sound action has no options: adding only creates the node, and editing only
        /// reassigns its type id.
        /// </summary>
        private void PlaySound(ConditionNode node)
        {
            var typeId = 24;

            if (node == null)
            {
                node = new ConditionNode
                {
                    TypeId = typeId
                };

                loyalitySystem.Rule.Actions.Add(node);

                tvMain.SelectedNode.Nodes.Add(new TreeNode
                {
                    Text = node.TypeName,
                    Tag = node
                });

                return;
            }

            node.TypeId = typeId;
        }

        /// <summary>
        /// Adds a chosen good as an action. Only the first selected item is used, and it is cast to
        /// Good_v3; another type would throw and be logged by AddEditNode. Its ID goes to ValueInt,
        /// and the price from the following dialog goes to ValueDecimal.
        /// </summary>
        private void AddProduct(ConditionNode node)
        {
            var typeId = 22;
            using (FDictionary fDictionary = new FDictionary())
            {
                fDictionary.TypeData = (int)ECodeDataType.Goods;
                fDictionary.TypeChange = (int)TypesChanges.multiply;
                //Если пользователь закрыл форму FSelectDictionary без выбора элемента
                if (fDictionary.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // Confirming the dictionary without picking anything adds nothing.
                if (fDictionary.selectedItems.Count == 0)
                    return;

                var item = (Good_v3)fDictionary.selectedItems.FirstOrDefault();
                //Получить цену
                using FCheckPrice fCheckPrice = new FCheckPrice(ETypeEnterValue.Decimal, false, "", item);

                fCheckPrice.ShowDialog(this);

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueInt = item.ID,
                        ValueDecimal = fCheckPrice.NewValue
                    };

                    loyalitySystem.Rule.Actions.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                node.TypeId = typeId;
                node.ValueInt = item.ID;
                node.ValueDecimal = fCheckPrice.NewValue;
            }
        }

        //КолВоТОварВСтроке
        private void RuleValueEdit(ConditionNode node, int typeId, bool isOrNode, bool isItemConditions = false)
        {
            // The value dialog edits the ConditionNode object it is given. That is why a new node
            // is added to the rule and the tree only after OK, and why the edit branch changes the
            // existing node directly.
            var rule = isItemConditions ? loyalitySystem.Rule.ItemConditions : loyalitySystem.Rule.Conditions;
            if (node == null)
            {
                node = new ConditionNode
                {
                    TypeId = typeId,
                    IsOrNode = isOrNode
                };
                using (FRuleValueEdit fRuleValueEdit = new FRuleValueEdit(node))
                {
                    if (fRuleValueEdit.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    rule.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });
                }
            }
            else if (isOrNode)
            {
                // The OR child is filled by the dialog first and attached to the parent node only
                // if it returns OK.
                var nn = new ConditionNode
                {
                    TypeId = typeId,
                    IsOrNode = isOrNode
                };

                using (FRuleValueEdit fRuleValueEdit = new FRuleValueEdit(nn))
                {
                    if (fRuleValueEdit.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    node.AddNode(nn);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = nn
                    });
                }
            }
            else
            {
                using FRuleValueEdit fRuleValueEdit = new FRuleValueEdit(node);
                fRuleValueEdit.ShowDialog(this);
            }
        }

        //Изменение СНО
        private void ChangeTaxSystem(ConditionNode node)
        {
            // Tax-system change is a general action. A zero OperType from the picker is treated
            // like a cancel and changes nothing.
            var typeId = 15;
            using (FSelectOperType fSelectOperType = new FSelectOperType(EFormMethod.TaxSystem))
            {
                if (fSelectOperType.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (fSelectOperType.OperType == 0)
                {
                    return;
                }

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueInt = fSelectOperType.OperType
                    };

                    loyalitySystem.Rule.Actions.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                node.TypeId = typeId;
                node.ValueInt = fSelectOperType.OperType;
            }
        }

        /// <summary>
        /// VAT-group change is a per-item action stored in ItemActions. As with the tax system, a
        /// zero OperType leaves the rule unchanged.
        /// </summary>
        private void ChangeVatGroup(ConditionNode node)
        {
            var typeId = 20;
            using (FSelectOperType fSelectOperType = new FSelectOperType(EFormMethod.VatGroup))
            {
                if (fSelectOperType.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (fSelectOperType.OperType == 0)
                {
                    return;
                }

                if (node == null)
                {
                    node = new ConditionNode
                    {
                        TypeId = typeId,
                        ValueInt = fSelectOperType.OperType
                    };

                    loyalitySystem.Rule.ItemActions.Add(node);

                    tvMain.SelectedNode.Nodes.Add(new TreeNode
                    {
                        Text = node.TypeName,
                        Tag = node
                    });

                    return;
                }

                node.TypeId = typeId;
                node.ValueInt = fSelectOperType.OperType;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds both views from the rule model. The four collections are described in order
        /// into one text, and setting fctbDescription.Text raises TextChanged, which colours it.
        /// Then the script is regenerated from the wizard rule and replaces the script tab's text.
        /// It runs after every tree change and after the initial tree load.
        /// </summary>
        private void PreparingDescription()
        {
            StringBuilder sb = new StringBuilder();

            LoyaltySystem.DescriptionNode(loyalitySystem.Rule.Conditions.Nodes, sb, "Если");
            LoyaltySystem.DescriptionNode(loyalitySystem.Rule.ItemConditions.Nodes, sb, "Если");
            LoyaltySystem.DescriptionNode(loyalitySystem.Rule.Actions.Nodes, sb, "Если");
            LoyaltySystem.DescriptionNode(loyalitySystem.Rule.ItemActions.Nodes, sb, "Если");

            fctbDescription.Text = sb.ToString();

            loyalitySystem.Rule.BuildScript(out var script);

            fctbScript.Text = script;
        }

        private void bsaSelectObject_Click(object sender, EventArgs e)
        {
            // Single object picker for the rule's own object field, not a condition. Only the
            // first selected item is used.
            FDictionary fSelectDictionary = new FDictionary
            {
                TypeData = (int)ECodeDataType.Objects,
                TypeChange = 5
            };

            if (fSelectDictionary.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // A confirmed dialog with no selection keeps the previous object and id.
            if (fSelectDictionary.selectedItems == null || fSelectDictionary.selectedItems.Count == 0)
            {
                return;
            }

            // The id is kept separately from the displayed name because the read-only text box
            // holds only the name.
            objectId = fSelectDictionary.selectedItems[0].ID;
            ktbObject.Text = fSelectDictionary.selectedItems[0].DisplayName;
        }

        /// <summary>
        /// Colours only the changed range with regex styles. .NET's \b is Unicode-aware, so the
        /// Cyrillic keywords are matched as whole words. The single "&gt;" and "&lt;" patterns also
        /// hit the characters of "&gt;=" and "&lt;=", which get the same red style. Any styling
        /// error is swallowed so the description text is still shown.
        /// </summary>
        private void fctbDescription_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                //algorithm for colorizing the text
                e.ChangedRange.SetStyle(blueStyle, "\\[[^\\[\\]]*\\]",
                        RegexOptions.Multiline);
                e.ChangedRange.SetStyle(redStyle, "\\bЕсли\\b",
                    RegexOptions.Multiline);
                e.ChangedRange.SetStyle(redStyle, "\\bИли\\b",
                    RegexOptions.Multiline);
                e.ChangedRange.SetStyle(redStyle, "\\bили\\b",
                    RegexOptions.Multiline);
                e.ChangedRange.SetStyle(redStyle, "==",
                    RegexOptions.Multiline);
                //Greater than or equal to
                e.ChangedRange.SetStyle(redStyle, ">=",
                    RegexOptions.Multiline);
                //Less than or equal to
                e.ChangedRange.SetStyle(redStyle, "<=",
                    RegexOptions.Multiline);
                //Not equal
                e.ChangedRange.SetStyle(redStyle, "!=",
                    RegexOptions.Multiline);
                //Greater
                e.ChangedRange.SetStyle(redStyle, ">",
                    RegexOptions.Multiline);
                //Less
                e.ChangedRange.SetStyle(redStyle, "<",
                    RegexOptions.Multiline);
                e.ChangedRange.SetStyle(orangeStyle, "\\bТогда\\b",
                    RegexOptions.Multiline);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// A TreeView does not select a node on right-click, so the clicked node is selected here.
        /// The context menus then act on the node under the cursor.
        /// </summary>
        private void tvMain_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            tvMain.SelectedNode = e.Node;
        }

        private void tsbSaveApply_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// When Click fires, the CheckBox has already toggled Checked, so the handler sees the new
        /// state. Ticked: the script becomes editable and the wizard page is hidden. Unticked: the
        /// script becomes read-only again and the wizard returns, and Save will regenerate the
        /// script from the rule.
        /// </summary>
        private void cbUseOnlyScript_Click(object sender, EventArgs e)
        {
            if (cbUseOnlyScript.Checked)
            {
                MessageExtra.Show(this, "Использовать только скрипт", 
                    "При установленной опции, правило созданное в мастере не будет записано при сохранении.", "", "");
                fctbScript.ReadOnly = false;
                kpWizard.Hide();
                return;
            }

            fctbScript.ReadOnly = true;
            kpWizard.Show();
        }

        /// <summary>
        /// Roots and an empty selection have no Tag, so the edit and remove menu is not shown for
        /// them.
        /// </summary>
        private void cmsMain_Opening(object sender, CancelEventArgs e)
        {
            if (tvMain.SelectedNode?.Tag == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Closing a modal form without setting DialogResult gives the caller Cancel, so nothing is
        /// saved.
        /// </summary>
        private void kbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is enabled in the designer, so these keys work whichever control has focus.
        /// Esc closes without saving, and Ctrl+S or F9 run the same Save as the save button. The
        /// Control check also accepts Ctrl+Shift+S.
        /// </summary>
        private void FLoyalityRuleEdit_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    kbClose_Click(null, null);
                    break;
                case Keys.S when e.Control:
                    Save();
                    break;
                case Keys.F9:
                    Save();
                    break;
            }
        }
    }
}
