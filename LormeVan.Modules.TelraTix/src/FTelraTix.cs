/*
 * Runs a goods-intake window. A tree of goods groups on the left drives a panel of per-good
 * buttons, and clicking a good opens an attribute dialog, registers the item into a draft document
 * and prints its label from a report template. The constructor loads the group tree, restores the
 * saved window and selection state, settles the object, organization and partner held in opData,
 * derives a price group from them and loads goods with those prices. Buttons for a group are built
 * the first time it is shown and after that only have their visibility toggled, so every created
 * button stays in one flow panel. The first registration fixes the document number and locks the
 * object, partner and cycle name for the rest of the session, and closing the form saves the
 * window state back.
 */
using FastReport;
using FastReport.Data;

using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.LabelManager;
using LormeVan.Resources;
using LormeVan.UI;
using LormeVan.UI.Components;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.Modules.TelraTix
{
    public partial class FTelraTix : Form
    {
        /// <summary>
        /// Overridden so that Windows paints the form and all its child windows composited, which
        /// reduces flicker when many good buttons are shown or hidden at once.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 33554432;     // Turn on WS_EX_COMPOSITED style

                return cp;
            }
        }

        /// <summary>
        /// Full group list loaded once in the constructor; the tree is built from it and the
        /// create-group dialog receives it.
        /// </summary>
        List<DictionaryGroups> goodsGroups;

        /// <summary>
        /// Passed to the attribute dialog as the note for each operation it creates.
        /// </summary>
        private const string Note = "Операция создана из модуля МегаХенд";

        /// <summary>
        /// Same size as the designer's toolbar buttons; the height is also the step the scroll
        /// buttons move by.
        /// </summary>
        private const int ButtonGoodHeight = 56;
        private const int ButtonGoodWidth = 110;
        /// <summary>
        /// Derived by PriceGroup.GetId from the current partner's and object's price groups, and
        /// recomputed whenever either of them changes.
        /// </summary>
        private int priceGroupId;

        #region | SHOW BUTTONS |

        private int CountNotVisibleGood { get; set; }

        private int CountButtonVisibleArea { get; set; }

        #endregion

        /// <summary>
        /// Zero until the first good is registered; after that it holds the number returned by the
        /// attribute dialog and is handed back on each later click, so later goods go into the same
        /// document.
        /// </summary>
        private int CurrentDocNumber { get; set; }

        /// <summary>
        /// Last registered operation; the reprint button prints its good.
        /// </summary>
        private Operation op = new Operation();

        /// <summary>
        /// Shared context (object, organization, partner) that the attribute dialog receives for
        /// every registration.
        /// </summary>
        private OperationData opData = new OperationData();

        private int WasteDocNumber;

        /// <summary>
        /// Cleared after the first successful registration, which then locks the header controls.
        /// </summary>
        private bool IsFirstGood = true;

        Labels labels = new Labels();        

        public FTelraTix()
        {
            InitializeComponent();

            KeyPreview = true;

            // Mono's font scaling widens these past the fixed left panel, and «Новая группа» wraps out of sight.
            if (Type.GetType("Mono.Runtime") != null)
                btnCreateGood.Size = btnCreateGroup.Size = new Size(ButtonGoodWidth, ButtonGoodHeight);

            // The tree must be filled before Deserializing runs, because the restore expands and
            // selects existing nodes. Nodes[0] is read directly, so at least one top-level group
            // has to exist.
            DictionaryGroups.GetAll(out goodsGroups, 0, false);
            FillTreeView(tvDictionary, goodsGroups);
            tvDictionary.Select();
            tvDictionary.SelectedNode = tvDictionary.Nodes[0];

            Deserializing();

            // The partner is settled before any object selection, because SelectObject reads
            // opData.Partner.PriceGroupID.
            if (opData.Partner == null)
                opData.Partner = TeltaRexData.Partners.FirstOrDefault();

            lblClient.Text = $"Партнёр: {opData.Partner.DisplayName}";

            // obSh - объект текущего пользователя
            if (CurrentSettings_v2.ActiveUser.ObjectID != 0)
            {
                opData.Object = CurrentSettings_v2.ActiveUser.Object;
                opData.Organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == opData.Object.OrganizationID);

                lblObject.Text = $"Объект: {opData.Object.DisplayName}";
                lblObject.Enabled = false;
            }

            // Still null when nothing was restored and the user has no object of their own. The
            // user is asked to pick one, and if the dialog is cancelled the first known object is
            // used.
            if (opData.Object == null)
                if (!SelectObject())
                {
                    opData.Object = TeltaRexData.Objects.FirstOrDefault();
                    opData.Organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == opData.Object.OrganizationID);
                }

            // Goods are loaded only after both the partner and the object are known, so the
            // buttons built next carry that price group's prices.
            priceGroupId = PriceGroup.GetId(1, opData.Partner.PriceGroupID, opData.Object.PriceGroupID);

            TeltaRexData.LoadGoods(priceGroupId, null);

            // создаам товары для первой группы
            CreateButtonsGood_v2((int)tvDictionary.SelectedNode.Tag);

            // "-1" or no setting means no discount cycle has been started. Any other value is the
            // start date, stored as a short date string.
            if (string.IsNullOrWhiteSpace(TelraTix.TelraTixDiscount) || TelraTix.TelraTixDiscount == "-1")
            {
                btnTelraTixDiscount.Text = "Старт скидок";
                btnTelraTixDiscount.Enabled = true;
            }
            else
            {
                // The stored date is parsed with the current culture, and it was written with
                // ToShortDateString, so both steps must run under the same culture. If parsing
                // fails, the button keeps its designer state (disabled) and the warning is logged.
                if (!DateTime.TryParse(TelraTix.TelraTixDiscount, out DateTime lastDateLog))
                {
                    AppLogs.MessageLog("Не удается получить дату цикла скидок", ELogStatus.Warning);

                    return;
                }

                btnTelraTixDiscount.Text = $"Скидки запущены [{TelraTix.TelraTixDiscount}]";

                // For example, a cycle started 10 days ago with DayCycle 7 gives 10 ≥ 7, so
                // starting a new cycle is offered again. Math.Abs also counts a start date lying
                // in the future.
                TimeSpan dtNow = DateTime.Now - lastDateLog;

                DisountItem item = new DisountItem();
                item.GetDiscountModel();

                if (Math.Abs(dtNow.Days) >= item.DayCycle)
                {
                    btnTelraTixDiscount.Text = "Старт скидок";
                    btnTelraTixDiscount.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Заполняем дерево групп товаров
        /// </summary>
        /// <param name="treeView"></param>
        private void FillTreeView(TreeView treeView, List<DictionaryGroups> goodsGroups)
        {
            treeView.Nodes.Clear();

            // Sorts by Sort and then by Name before nodes are made, so siblings at every level
            // appear in that order. Only this local copy is sorted; the field keeps its original
            // order.
            goodsGroups = goodsGroups.OrderBy(g => g.Sort).ThenBy(g => g.Name).ToList();

            // Groups with ParentID 0 become roots. A group whose parent ID matches no group is
            // never shown.
            foreach (DictionaryGroups rGrp in goodsGroups.Where(g => g.ParentID == 0).ToList())
            {
                TreeNode node = new TreeNode(rGrp.Name)
                {
                    Tag = rGrp.ID
                };

                treeView.Nodes.Add(node);

                FillNode(node, goodsGroups);
            }
        }

        /// <summary>
        /// Rescans the whole list for each node to find its children; each node's Tag holds the
        /// group ID that later lookups cast back to int.
        /// </summary>
        private void FillNode(TreeNode parentNode, List<DictionaryGroups> goodsGroups)
        {
            foreach (DictionaryGroups rGrp in goodsGroups.Where(g => g.ParentID == ConvertString.ToInt(parentNode.Tag)).ToList())
            {
                TreeNode node = new TreeNode(rGrp.Name)
                {
                    Tag = rGrp.ID
                };

                parentNode.Nodes.Add(node);

                FillNode(node, goodsGroups);
            }
        }

        private void TvDictionary_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag == null)
            {
                return;
            }

            ShowHideGoodsButtons((int)e.Node.Tag);
        }

        /// <summary>
        /// Group IDs whose buttons already exist in flpGoods; it keeps a group's buttons from being
        /// created twice.
        /// </summary>
        private List<int> loadGoods = new List<int>();

        /// <summary>
        /// Создвем кнопки на текущюю выбранную группу товаров
        /// </summary>
        /// <param name="groupId"></param>
        private void CreateButtonsGood_v2(int groupId)
        {
            // Only goods with the Available status in exactly this group get buttons, in name
            // order.
            IOrderedEnumerable<Good_v3> goods = TeltaRexData.Goods
                .Where(g => (g.Status == (int)EDictionaryStatus.Available) && (g.GroupID == groupId))
                .OrderBy(x => x.DisplayName);

            loadGoods.Add(groupId);

            foreach (Good_v3 good in goods)
            {
                AddButton(good, groupId);
            }
        }

        /// <summary>
        /// The button keeps the good object itself in Tag, and later visibility checks and the
        /// click handler read it from there. It starts visible only when the good belongs to
        /// groupID, and it is appended after the existing buttons, whatever its name.
        /// </summary>
        private void AddButton(Good_v3 good, int groupID)
        {
            ButtonNotFocus b = new ButtonNotFocus
            {
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.AntiqueWhite,
                Margin = new Padding(0),
                Width = ButtonGoodWidth,
                Height = ButtonGoodHeight,
                Name = $"GoodID{good.ID}",
                Tag = good,
                Text = good.DisplayName,
                Visible = good.GroupID == groupID,
                Cursor = Cursors.Hand
            };

            ttMain.SetToolTip(b, good.DisplayName);

            b.Click += btnGood_Click;            
            b.FlatAppearance.BorderSize = 1;
            b.FlatAppearance.BorderColor = Color.White;
            flpGoods.Controls.Add(b);
        }

        private void ShowHideGoodsButtons(int groupID)
        {
            // The first time a group is shown, its buttons are created here and then fall through
            // to the normal visibility pass.
            if (loadGoods.IndexOf(groupID) == -1)
            {
                CreateButtonsGood_v2(groupID);
            }

            flpGoods.SuspendLayout();

            // Every control in flpGoods is cast to ButtonNotFocus, so only such buttons may be put
            // in this panel.
            foreach (ButtonNotFocus btn in flpGoods.Controls)
            {
                if (btn.Tag != null)
                {
                    btn.SuspendLayout();

                    EDictionaryStatus status = (EDictionaryStatus)((Good_v3)btn.Tag).Status;

                    // Buttons of hidden or draft goods are skipped and keep whatever visibility
                    // they already have.
                    if (status == EDictionaryStatus.Hidden || status == EDictionaryStatus.Draft)
                    {
                        btn.ResumeLayout();

                        continue;
                    }

                    // Shows the button only for goods of the selected group; buttons of other
                    // groups stay in the panel but are hidden.
                    btn.Visible = ((Good_v3)btn.Tag).GroupID == groupID;

                    btn.ResumeLayout();
                }
            }

            flpGoods.ResumeLayout();

            flpGoods.Invalidate();
        }

        /// <summary>
        /// Кнопка товара действие по клику
        /// </summary>
        private void btnGood_Click(object sender, EventArgs eventArgs)
        {
            // The cycle name becomes part of each registration, so clicks are refused until it is
            // filled in.
            if (string.IsNullOrWhiteSpace(tbAttributeGroup.Text))
            {
                AppLogs.MessageLog("Имя цикла не может быть пустым", ELogStatus.Warning, true);

                tbAttributeGroup.Focus();

                return;
            }

            // создаем товар
            Good_v3 _Good = (Good_v3)((Button)sender).Tag;
            // Each registration carries exactly one attribute. The dialog fills a new operation,
            // and op takes it only once the item is registered, so op keeps the last registered
            // good, which is what the reprint button prints.
            Operation newOp = new Operation();
            newOp.Good = _Good;
            newOp.Quantity = 1;
            newOp.DisplayName = _Good.DisplayName;

            // создаем характеристики
            FAttributeAdd opr = new FAttributeAdd(opData,
                                                  newOp, tbAttributeGroup.Text,
                                                  CurrentDocNumber,
                                                  Note,
                                                  ref WasteDocNumber);
            // Cancelling the dialog leaves op, the document number and the good untouched.
            if (opr.ShowDialog(this) != DialogResult.OK)
                return;

            // Replaces the good's attribute list with the single new attribute. The good is the
            // object shared with the button's Tag, so an earlier attribute on it is dropped.
            _Good.Attributes = new List<GoodAttribute_v3>();
            _Good.Attributes.Add(opr.goodAttribute);
            op = newOp;
            CurrentDocNumber = opr.CurrentDocNumber;            

            // Runs once, after the first successful registration. The object, partner, cycle name
            // and the two attribute buttons stay disabled from then on, so every good in the
            // document shares them.
            if (IsFirstGood)
            {
                lblDocument.Text = $"{lblDocument.Text} | № {CurrentDocNumber}";
                lblObject.Enabled = false;
                lblClient.Enabled = false;
                tbAttributeGroup.Enabled = false;
                btnDeleteAttribute.Enabled = false;
                btnAttributeEdit.Enabled = false;
                IsFirstGood = false;

                ApplicationLog.AddWithSource("Начато создание документа-черновика {0}", Text, CurrentDocNumber);
            }

            // The item is already registered at this point. A data folder without a template gets
            // the one shipped in the program's TemplateLabel folder (one already there is never
            // overwritten); with neither, only printing its label is skipped.
            FileInfo labelInfo = new FileInfo(Paths.GetPathTemplateLabel + "TelraTixLabelDefault.frx");
            // CopyTo returns the new file, so labelInfo then points at the copy in the data
            // folder, which the later Exists check and Load use.
            if (!labelInfo.Exists && File.Exists(Path.Combine(Paths.Program, "TemplateLabel", "TelraTixLabelDefault.frx")))
                labelInfo = new FileInfo(Path.Combine(Paths.Program, "TemplateLabel", "TelraTixLabelDefault.frx")).CopyTo(labelInfo.FullName);

            if (!labelInfo.Exists)
            {
                AppLogs.MessageLog("Не найден файл этикетки для печати. Пожалуйста обратитесь к специалисту.", ELogStatus.Warning, true);
                return;
            }

            try
            {
                PrintData goods = new PrintData();
                goods.Goods.Add(op.Good);

                using Report report = new Report();
                report.Load(Paths.GetPathTemplateLabel + "TelraTixLabelDefault.frx");
                report.RegisterData(goods.Goods, "Goods_v2");
                // Sends the label straight to the default printer without a print dialog.
                report.PrintSettings.ShowDialog = false;
                PrintData.PreparingFastReport(report);
                report.Print();
            }
            catch (Exception _ex)
            {
                // A message containing "(Parameter)" is treated as a template that lacks data, and
                // only a warning is shown. Any other failure is reported as critical.
                if (_ex.Message.Contains("(Parameter)"))
                {
                    AppLogs.MessageLog(_ex, Lang.ДляДаннойЭтикеткиНетВсехНеобходимыхДанныхИлиЭтикеткаСодержитОшибкиПечатьНеВозможнаВыМожетеОтредактироватьЭтикетуЧерезДизайнер, ELogStatus.Special, true, false);
                }
                else
                {
                    AppLogs.MessageLog(_ex, Lang.ПечатьЭтикеткиНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту, ELogStatus.Critical, true, true);
                }
            }
        }

        private void BtnGoodDown_Click(object sender, EventArgs e)
        {
            // Moves the goods panel by one button row. For example, at a scroll value of 112 the
            // Down button sets 168.
            int tempHN = flpGoods.VerticalScroll.Value + ButtonGoodHeight;
            flpGoods.AutoScrollPosition = new Point(0, tempHN);
        }

        private void BtnGoodUp_Click(object sender, EventArgs e)
        {
            int tempHN = flpGoods.VerticalScroll.Value - ButtonGoodHeight;
            flpGoods.AutoScrollPosition = new Point(0, tempHN);
        }

        private void FTelraTix_Load(object sender, EventArgs e)
        {
            AppLogs.Info(Lang.ЗапущенМодуль, Text);
            ApplicationLog.AddWithSource(Lang.ЗапущенМодульПриемки, Text);
        }

        /// <summary>
        /// Кнопка смены объекта
        /// </summary>
        private bool SelectObject()
        {
            ApplicationLog.AddWithSource(Lang.ОткрытоОкноВыбораОбъекта, Text);

            using var form = new FSelectObject();

            // Preselects the current object in the dialog, or passes 0 when there is none.
            form.ObjectID = opData.Object == null ? 0 : opData.Object.ID;

            // On cancel nothing changes and false is returned; callers use this to decide whether
            // to fall back or reload goods.
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }

            // Sets the organization from the chosen object's OrganizationID. The price group
            // changes here, but loading goods with it is left to the caller.
            opData.Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == form.ObjectID);
            opData.Organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == opData.Object.OrganizationID);
            lblObject.Text = "Объект: " + opData.Object.DisplayName;
            priceGroupId = PriceGroup.GetId(1, opData.Partner.PriceGroupID, opData.Object.PriceGroupID);

            ApplicationLog.AddWithSource(Lang.ПодтвержденаСменаОбъекта, Text);
            return true;
        }

        /// <summary>
        /// Меняем поставщика/покупателя
        /// </summary>
        private void SelectPartner()
        {
            string filterPartners = "";

            using (FDictionary form = new FDictionary(filterPartners, filterPartners, false))
            {
                // Opens the dictionary in partner mode for purchase operations; when several items
                // are picked, only the first is used.
                form.TypeData = (byte)ECodeDataType.Partners;
                form.TypeChange = (int)TypesChanges.multiply;
                form.TypeOperation = (int)ECodeOperationType.Purchase;

                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (form.selectedItems == null || form.selectedItems.Count == 0)
                {
                    return;
                }

                opData.Partner = (Partner_v3)form.selectedItems[0];
                lblClient.Text = $"Партнёр: {opData.Partner.DisplayName}";
                // Only the stored priceGroupId changes here; goods already loaded keep their
                // prices.
                priceGroupId = PriceGroup.GetId(1, opData.Partner.PriceGroupID, opData.Object.PriceGroupID);
            }
        }

        /// <summary>
        /// Нажатие на наименование объекта
        /// </summary>
        private void LblObject_Click(object sender, EventArgs e)
        {
            // The buttons' goods take the prices of the new object's price group.
            if (SelectObject())
                TeltaRexData.LoadGoods(priceGroupId, null);
        }

        /// <summary>
        /// Нажатие на наименование поставщика
        /// </summary>
        private void LblClient_Click(object sender, EventArgs e)
        {
            // Once the first good is registered this label is disabled, so the partner can no
            // longer change.
            SelectPartner();
        }

        /// <summary>
        /// Walks all descendants depth-first and collects the IDs of the expanded ones. Serializing
        /// calls it once for each root.
        /// </summary>
        void GetChildTreeView(TreeNode parentNode, List<int> dictTreeView)
        {
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                if (childNode.IsExpanded)
                    dictTreeView.Add(Convert.ToInt32(childNode.Tag));

                GetChildTreeView(childNode, dictTreeView);
            }
        }

        /// <summary>
        /// Expands a child whose tag equals i (-1 means none) and selects a child whose tag equals
        /// LastSelected. Each Tag must be an int. The recursive call passes only i, so LastSelected
        /// is back at its default of 0 in deeper levels.
        /// </summary>
        void GetChildTreeView(TreeNode parentNode, int i = -1, int LastSelected = 0)
        {
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                if ((int)childNode.Tag == i && i != -1)
                    childNode.Expand();

                if ((int)childNode.Tag == LastSelected)
                    tvDictionary.SelectedNode = childNode;

                GetChildTreeView(childNode, i);
            }
        }

        void Serializing()
        {
            List<int> dictTreeView = new List<int>();

            foreach (TreeNode node in tvDictionary.Nodes)
            {
                if (node.IsExpanded)
                    dictTreeView.Add(Convert.ToInt32(node.Tag));

                GetChildTreeView(node, dictTreeView);
            }

            // Serializing reads opData.Object, opData.Partner and the selected node directly, so
            // all three must be set when the form closes.
            SerializationData serialize = new SerializationData()
            {
                FormTelraTix = new FormTelraTix()
                {
                    ObjectID = opData.Object.ID,
                    PartnerID = opData.Partner.ID,
                    AttributeGroup = tbAttributeGroup.Text,
                    Height = Height,
                    Width = Width,
                    WindowMode = (int)WindowState,
                    LastSelectedTreeView = (int)tvDictionary.SelectedNode.Tag,
                    DictTreeView = dictTreeView,
                },
            };

            // The saved state is keyed by the form's Name, and Deserializing loads it under the
            // same key.
            Serializing_v2.Save(Name, serialize);
        }

        void Deserializing()
        {
            try
            {
                // When nothing has been saved yet, the constructor's defaults and fallbacks apply.
                if (!Serializing_v2.Load(Name, out SerializationData serData))
                    return;

                Height = serData.FormTelraTix.Height;
                Width = serData.FormTelraTix.Width;
                WindowState = (FormWindowState)serData.FormTelraTix.WindowMode;
                tbAttributeGroup.Text = serData.FormTelraTix.AttributeGroup;

                // If the saved object ID no longer exists, Object becomes null and the next line
                // throws. The catch below then logs it and skips the rest, leaving the partner and
                // tree to the constructor's fallbacks.
                opData.Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == serData.FormTelraTix.ObjectID);
                opData.Organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == opData.Object.OrganizationID);

                // A partner that no longer exists gives null, which the constructor replaces with
                // the first partner.
                opData.Partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == serData.FormTelraTix.PartnerID);

                // For each expanded ID, the roots are checked and then their descendants; a
                // matching node is expanded, and a node matching the last selection is selected.
                foreach (int i in serData.FormTelraTix.DictTreeView)
                {
                    foreach (TreeNode node in tvDictionary.Nodes)
                    {
                        if ((int)node.Tag == i)
                            node.Expand();

                        if ((int)node.Tag == serData.FormTelraTix.LastSelectedTreeView)
                            tvDictionary.SelectedNode = node;

                        GetChildTreeView(node, i, serData.FormTelraTix.LastSelectedTreeView);
                    }
                }

                // With no expanded groups saved, only the last selected group is looked for.
                if (serData.FormTelraTix.DictTreeView.Count == 0)
                    foreach (TreeNode node in tvDictionary.Nodes)
                    {
                        if ((int)node.Tag == serData.FormTelraTix.LastSelectedTreeView)
                            tvDictionary.SelectedNode = node;

                        GetChildTreeView(node, serData.FormTelraTix.LastSelectedTreeView, 0);
                    }
            }
            catch (Exception _ex)
            {
                AppLogs.MessageLog(_ex, "", ELogStatus.Special);
            }
        }

        #region // EVENTS SERIALIZATION

        /// <summary>
        /// Сохранить информацию формы.
        /// </summary>
        private void FTelraTix_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the one started by the Continue button, so the state
            // is always saved.
            Serializing();
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FTelraTix_FormClosed(object sender, FormClosedEventArgs e)
        {
            ApplicationLog.AddWithSource(Lang.ЗакрытоОкно, Text, Text);
        }

        #endregion

        #region // TELRATIX DISCOUNT EVENTS

        private void btnTelraTixDiscount_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show($"{Lang.ДанноеДействиеНеОбратимоВыДействительноХотитеЗапуститьЦиклСкидок}", Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result != DialogResult.Yes)
            {
                return;
            }

            ApplicationLog.AddWithSource(AppLogs.MessageLog(Lang.ПользовательПодтвердилЗапускЦиклаСкидок, ELogStatus.Special), Text);

            // Saves the start date to configuration, which the constructor reads back on the next
            // open. The in-memory value is also set so the rest of this session sees the new
            // cycle.
            Configuration_v2.AddUpdate("TelraTixDiscount", DateTime.Now.ToShortDateString());

            TelraTix.TelraTixDiscount = DateTime.Now.ToShortDateString();
            btnTelraTixDiscount.Text = string.Format(Lang.СкидкиЗапущены, TelraTix.TelraTixDiscount);
            // Stays disabled until a later open finds that the cycle length has passed.
            btnTelraTixDiscount.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Повторная печать этикетки
        /// </summary>
        private void btnPrintLastLabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing to reprint when no good has been registered in this session, or when
                // both the good and attribute IDs are zero.
                if (op.Good == null || (op.Good.ID == 0 && op.AttributeID == 0))
                {
                    AppLogs.ShowInfo(Lang.НетДанныхОПоследнемСозданномТовареДляПовторнойПечатиЭтикетки);

                    return;
                }

                PrintData goods = new PrintData();
                goods.Goods.Add(op.Good);

                using Report report = new Report();
                // Uses the data-folder template directly, without the copy step done at
                // registration; a load failure goes to the same two-way message below.
                report.Load(Paths.GetPathTemplateLabel + "TelraTixLabelDefault.frx");
                report.RegisterData(goods.Goods, "Goods_v2");
                report.PrintSettings.ShowDialog = false;
                report.Print();
            }
            catch (Exception _ex)
            {
                if (_ex.Message.Contains("(Parameter)"))
                {
                    AppLogs.MessageLog(_ex, Lang.ДляДаннойЭтикеткиНетВсехНеобходимыхДанныхИлиЭтикеткаСодержитОшибкиПечатьНеВозможнаВыМожетеОтредактироватьЭтикетуЧерезДизайнер, ELogStatus.Special, true, false);
                }
                else
                {
                    AppLogs.MessageLog(_ex, Lang.ПечатьЭтикеткиНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту, ELogStatus.Critical, true, true);
                }
            }
        }

        private void BtnDeleteAttribute_Click(object sender, EventArgs e)
        {
            using FDeleteAttribute FDA = new FDeleteAttribute();
            FDA.ShowDialog(this);
        }

        private void btnAttributeEdit_Click(object sender, EventArgs e)
        {
            // The dialog starts from an empty good and hands back the edited item together with
            // one attribute, which is then printed as a single label.
            Item item = new Item(new Good_v3());
            PrintData printData = new PrintData();

            using FAttributeEdit opr = new FAttributeEdit(item);
            if (opr.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            item = opr.item;

            // As at registration, the label shows exactly one attribute, so the list is replaced
            // with the edited one.
            item.Good.Attributes = new List<GoodAttribute_v3>();
            item.Good.Attributes.Add(opr.goodAttribute);

            try
            {
                printData.Goods.Add(item.Good);

                using Report report = new Report();
                report.Load(Paths.GetPathTemplateLabel + "TelraTixLabelDefault.frx");
                report.RegisterData(printData.Goods, "Goods_v2");
                report.PrintSettings.ShowDialog = false;
                report.Print();
            }
            catch (Exception _ex)
            {
                if (_ex.Message.Contains("(Parameter)"))
                {
                    AppLogs.MessageLog(_ex, Lang.ДляДаннойЭтикеткиНетВсехНеобходимыхДанныхИлиЭтикеткаСодержитОшибкиПечатьНеВозможнаВыМожетеОтредактироватьЭтикетуЧерезДизайнер, ELogStatus.Special, true, false);
                }
                else
                {
                    AppLogs.MessageLog(_ex, Lang.ПечатьЭтикеткиНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту, ELogStatus.Critical, true, true);
                }
            }
        }

        private void btnCreateGroup_Click(object sender, EventArgs e)
        {
            using FCreateGoodAndGroup form = new FCreateGoodAndGroup(new TeltaRexBindingList<DictionaryGroups>(goodsGroups));

            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            ApplicationLog.AddWithSource("Создана группа [{0}]", Text, form.recordName);

            // The new group is added as a root node at the end, outside the sorted order.
            // Selecting it fires AfterSelect, which creates its buttons and hides the others.
            TreeNode nodeCreate = new TreeNode(form.recordName)
            {
                Tag = form.recordId
            };

            tvDictionary.Nodes.Add(nodeCreate);
            tvDictionary.SelectedNode = nodeCreate;
        }

        private void btnCreateGood_Click(object sender, EventArgs e)
        {
            // A tag that cannot be read as a number gives 0, and then nothing happens.
            int.TryParse(tvDictionary.SelectedNode.Tag.ToString(), out int groupId);

            if (groupId == 0)
            {
                return;
            }

            using FCreateGoodAndGroup form = new FCreateGoodAndGroup(groupId);

            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The new good's button goes into the panel at once, visible if the good belongs to
            // the selected group, so no reload is needed.
            AddButton(form.good, groupId);
        }

        private void btnDocEdit_Click(object sender, EventArgs e)
        {
            FDocumentEdit FDE = new FDocumentEdit();
            FDE.ShowDialog(this);
        }

        private void btnEditDiscount_Click(object sender, EventArgs e)
        {
            FDiscountEdit FDE = new FDiscountEdit();

            if (FDE.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // Only the text is refreshed from the current start date; the button's enabled state
            // is left as it is.
            btnTelraTixDiscount.Text = $"Скидки запущены [{TelraTix.TelraTixDiscount}]";
        }
    }
}
