/*
 * Edits the per-user access settings of the users loaded in memory. bsUsers holds every available
 * user whose role is not Консультант. tvUsers shows those users under their access groups, and the
 * navigator on the right shows the selected user as either a table of setting controls or a
 * checkbox tree of menu items. Selecting a user moves bsUsers.Position, PositionChanged calls
 * SelectUser, and SelectUser rebuilds whichever page is open. Every edit changes a
 * Configuration_v2 object in that user's Configurations list and sets IsChange. Save writes only
 * the changed entries and reloads everything, and the context menu copies one user's rules to
 * another user or to a whole group.
 */
using ClosedXML.Excel;
using FastReport;
using Krypton.Toolkit;
using ZalvaLio.Models;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace LormeVan.UI
{
    public partial class FUserAccess : ThemeForm
    {
        /// <summary>
        /// Id placed in the tag of the synthetic group node. UsersInGroup checks for this value to
        /// pick users outside every placed group instead of walking the group hierarchy.
        /// </summary>
        private const int UnassignedGroupId = -1;
        /// <summary>
        /// Caption of the synthetic node that holds users whose GroupID matches no group placed in
        /// the tree.
        /// </summary>
        private const string UnassignedGroupName = "Без группы";

        /// <summary>
        /// Shown in lblMessage and lblMenuHint while a group node is selected, because a group
        /// carries no settings of its own.
        /// </summary>
        private const string GroupHasNoRightsText = "У группы нет своих прав. Выберите пользователя.";
        /// <summary>
        /// Put back into lblMessage each time a user is shown, but displayed only when a non-empty
        /// filter yields no rows.
        /// </summary>
        private const string NoMatchText = "Совпадений не найдено";

        /// <summary>
        /// Its Position marks the user whose settings are displayed, and every editor handler reads
        /// bsUsers.Current, so it always points at the user being edited.
        /// </summary>
        private readonly BindingSource bsUsers = new BindingSource();
        /// <summary>
        /// Last search text committed by Enter or the search button. It is reapplied on every
        /// rebuild, so the filter survives switching users or pages until it is cleared.
        /// </summary>
        private string settingsFilter = string.Empty;
        /// <summary>
        /// False while a group node is selected, and both page builders then show the group hint
        /// instead of settings. ShowUser sets it back to true.
        /// </summary>
        private bool showUserRights = true;

        /// <summary>
        /// True while BuildUserTree clears and refills tvUsers, so the selection events that
        /// process raises are ignored.
        /// </summary>
        private bool buildingUserTree;
        /// <summary>
        /// Time of the last group-label toggle. A second click within the system double-click time
        /// is ignored, so a double-click does not expand a group and then collapse it again.
        /// </summary>
        private DateTime lastGroupToggleUtc;

        /// <summary>
        /// Flat list of user groups linked by ParentID. BuildUserTree reloads it, and AddGroupNode
        /// and CollectGroupIds walk it.
        /// </summary>
        private List<DictionaryGroups> accessGroups = new List<DictionaryGroups>();
        /// <summary>
        /// IDs of the groups that got a node in the tree. Users whose GroupID is not in this set go
        /// under the synthetic node. The set also keeps any group from being added twice.
        /// </summary>
        private readonly HashSet<int> placedGroupIds = new HashSet<int>();

        /// <summary>
        /// Tag for group nodes. Its type is how the handlers tell group nodes apart from user
        /// nodes, which are tagged with the User_v3 itself.
        /// </summary>
        private sealed class AccessGroupTag
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Node that was right-clicked last. The context-menu handlers act on it rather than on the
        /// selected node, because a mouse click never selects a group node.
        /// </summary>
        private TreeNode contextNode;
        /// <summary>
        /// Regular-weight font for user nodes. tvUsers itself is switched to bold, so group labels
        /// stand out.
        /// </summary>
        private Font userNodeFont;

        /// <summary>
        /// ID of the user chosen with Copy. Zero means nothing has been copied yet, and the Apply
        /// items stay disabled in that case.
        /// </summary>
        private int CopyUserID { get; set; }

        /// <summary>
        /// The data source is set before InitializeComponent. The user tree is built last, and
        /// building it selects and renders the first user.
        /// </summary>
        public FUserAccess()
        {
            // UsersOnForm casts DataSource back to List<User_v3>, so it must stay a List. Each
            // user is listed once, sorted by DisplayName.
            bsUsers.DataSource = (IList)TeltaRexData.Users
                .Where(u => u.Status == (int)EDictionaryStatus.Available && u.RoleID != (int)ERoleName.Консультант)
                .OrderBy(u => u.DisplayName)
                .ToList();

            InitializeComponent();

            // With Configurations set to null, each user's settings are read from
            // TeltaRexData.Configurations the first time that user is shown or copied, and Save
            // skips users that were never opened.
            foreach (User_v3 user in bsUsers)
                user.Configurations = null;

            // Every move of the position re-renders the open page for the new current user.
            bsUsers.PositionChanged += BsUsers_PositionChanged;

            LoadDesign();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The composited flag is OR-ed onto the base flags, so the base form's own
                // extended styles are kept.
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }


        /// <summary>
        /// Fires when ShowUser changes bsUsers.Position, and also for any other move of the
        /// position.
        /// </summary>
        private void BsUsers_PositionChanged(object sender, EventArgs e)
        {
            SelectUser();
        }

        /// <summary>
        /// Renders the menu-access page. In group mode it shows only the hint label; otherwise it
        /// rebuilds the checkbox tree for the current user.
        /// </summary>
        private void BuildTreeMenu()
        {
            if (!showUserRights)
            {
                // The nodes are cleared so the previous user's tree does not linger behind the
                // hint. BringToFront is needed because both controls fill the same page.
                tvMenu.Nodes.Clear();
                tvMenu.Visible = false;
                lblMenuHint.Text = GroupHasNoRightsText;
                lblMenuHint.Visible = true;
                lblMenuHint.BringToFront();
                return;
            }

            lblMenuHint.Visible = false;
            tvMenu.Visible = true;

            // With no current user, for example an empty list, the tree is not rebuilt.
            if (!(bsUsers.Current is User_v3 user))
                return;

            FillTreeView();
        }

        /// <summary>
        /// Places a checkbox for keyName in column 1 of the given row and advances row; the caller
        /// must add the label to column 0 first. Active is the caption for the checked state and
        /// notActive for the unchecked state.
        /// </summary>
        private void AddCheckbox(string keyName, string keyValue, TableLayoutPanel tlp, ref int row, string active, string notActive)
        {
            var checkBox = new CheckBox
            {
                Checked = BusinesLogic.ConvertString.ToBool(keyValue)
            };
            // The handler is attached after Checked is set, so building the table does not mark
            // the setting as changed.
            checkBox.CheckStateChanged += Parameter_TextChanged;
            checkBox.Dock = DockStyle.Fill;
            // Parameter_TextChanged finds the configuration by this Name, so it must equal the
            // configuration key.
            checkBox.Name = keyName;
            checkBox.Text = checkBox.Checked ? active : notActive;
            tlp.Controls.Add(checkBox, 1, row);
            row++;
        }

        /// <summary>
        /// Places a drop-down of items, shown by Name and valued by ID, in column 1 of the given
        /// row and advances row. SelectionChangeCommitted is raised only by user action, so setting
        /// SelectedValue here marks nothing as changed.
        /// </summary>
        private void AddComboBox(string keyName, int selectedValue, TableLayoutPanel tlp, ref int row, List<ItemSimple> items)
        {
            var comboBox = new ComboBox();
            comboBox.SelectionChangeCommitted += Parameter_TextChanged;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Dock = DockStyle.Fill;
            comboBox.Name = keyName;
            comboBox.DisplayMember = "Name";
            comboBox.ValueMember = "ID";
            comboBox.DataSource = items;
            tlp.Controls.Add(comboBox, 1, row);
            comboBox.SelectedValue = selectedValue;
            row++;
        }

        /// <summary>
        /// Rebuilds the settings table for the current user. Each configuration whose translated
        /// caption matches the filter and whose key is known to the switch gets a label and an
        /// editor in a new row. Keys the switch does not know add no row, even when they match. If
        /// showMessage is set and a non-empty filter finds nothing, the no-match message is shown.
        /// </summary>
        private void BuildCofigTable(string filter = "", bool showMessage = false)
        {
            // Matching is a case-insensitive substring test on the translated caption, not on the
            // key. For example, " Цен " becomes "цен", which matches a caption containing "Цена".
            filter = string.IsNullOrWhiteSpace(filter) ? string.Empty : filter.Trim();
            string lowerFilter = string.IsNullOrWhiteSpace(filter) ? string.Empty : filter.ToLower();

            // The controls are copied into an array before Clear, because Clear only detaches
            // them; disposing them afterwards releases the old editors.
            Control[] oldControls = tlpConfigurations.Controls.Cast<Control>().ToArray();
            tlpConfigurations.Controls.Clear();
            foreach (Control oldControl in oldControls)
                oldControl.Dispose();
            tlpConfigurations.RowCount = 1;

            // Group mode: the table is emptied, and the message is made taller to fit the
            // two-sentence group hint.
            if (!showUserRights)
            {
                tlpConfigurations.RowCount = 0;
                lblMessage.Height = 48;
                lblMessage.Text = GroupHasNoRightsText;
                lblMessage.Visible = true;
                return;
            }

            // Restores the user-mode height and text; the message stays hidden unless a search
            // finds nothing.
            lblMessage.Height = 27;
            lblMessage.Text = NoMatchText;

            if (!(bsUsers.Current is User_v3 user))
                return;

            // Loads the user's settings from the shared collection the first time only; later
            // rebuilds reuse the same list with its unsaved edits.
            user.Configurations = user.Configurations == null ? TeltaRexData.Configurations.Where(c => c.UserID == user.ID).ToList() : user.Configurations;

            // Next free row, and at the end the number of rows built.
            int i = 0;

            foreach (Configuration_v2 configuration in user.Configurations)
            {
                // A label is made for every configuration, but only a switch case that knows the
                // key places it in column 0.
                var lbl = new Label();
                lbl.Height = 32;
                lbl.BackColor = Color.WhiteSmoke;
                lbl.Margin = new Padding(0);
                lbl.Dock = DockStyle.Fill;
                lbl.AutoSize = false;
                lbl.Name = "lbl" + configuration.KeyName;
                lbl.TextAlign = ContentAlignment.MiddleLeft;

                // The caption is looked up by key name; the search filter is matched against this
                // caption.
                string caption = Resources.Translate_v2.Get(configuration.KeyName);

                // An empty filter shows every known key; a blank caption never matches a non-empty
                // filter.
                if (string.IsNullOrWhiteSpace(lowerFilter) ||
                    (!string.IsNullOrWhiteSpace(caption) && caption.ToLower().Contains(lowerFilter)))
                {
                    lbl.Text = caption;

                    // Each case picks the editor for its key and places the label and the editor
                    // in the same row i.
                    switch (configuration.KeyName)
                    {
                        // Convert.ToBoolean expects "True" or "False" text. Checked means hide, so
                        // the caption reads Скрывать.
                        case "HideGoodPriceIn":
                        case "HideRealQuantity":
                        case "FrontSearchPanel":
                            var chkShow = new CheckBox();
                            chkShow.Checked = Convert.ToBoolean(configuration.KeyValue);
                            chkShow.CheckStateChanged += Parameter_TextChanged;
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            chkShow.Dock = DockStyle.Fill;
                            chkShow.Name = configuration.KeyName;
                            if (chkShow.Checked)
                                chkShow.Text = Resources.Lang.Скрывать;
                            else
                                chkShow.Text = Resources.Lang.Показывать;
                            tlpConfigurations.Controls.Add(chkShow, 1, i);
                            i++;
                            break;

                        // Value is assigned before Minimum and Maximum, so the stored value must
                        // already lie in the NumericUpDown default range of 0 to 100. TextChanged
                        // is attached after Value, so the initial value does not count as an edit.
                        case "UserMaxDiscount":
                            var numMaxDiscount = new NumericUpDown();
                            numMaxDiscount.Value = Convert.ToInt32(configuration.KeyValue);
                            numMaxDiscount.TextChanged += Parameter_TextChanged;
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            numMaxDiscount.Dock = DockStyle.Fill;
                            numMaxDiscount.Name = configuration.KeyName;
                            numMaxDiscount.Minimum = 0;
                            numMaxDiscount.Maximum = 100;
                            tlpConfigurations.Controls.Add(numMaxDiscount, 1, i);
                            i++;
                            break;

                        // Checkbox settings captioned Разрешено or Запрещено.
                        case "ChangePrice":
                        case "ChangeGood":
                        case "OfflinePOS":
                        case "OpenBottle":
                        case "ShutdownPC":
                        case "ChangePartner":
                        case "AccessReportX":
                        case "AccessReportZ":
                        case "ChangeBonuses":
                        case "ChangeDateDoc":
                        case "ChangePartnerFront":
                        case "MinQuantityChanged":
                        case "ChangeGroupPositionInShop":
                        case "CalcPrice":
                        case "EDOAccessSignNoPurchase":
                        case "CreateDocCopyInOperation":
                        case "CreateDocCopyInManager":
                        case "MassChangeDictionaries":
                        case "OpenDeferReceipts":
                        case "SaveDraftDocument":
                        case "WriteOffCertificateBalance":
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddCheckbox(configuration.KeyName, configuration.KeyValue, tlpConfigurations, ref i, Resources.Lang.Разрешено, Resources.Lang.Запрещено);
                            break;

                        // Three-way choice stored as an integer, read from KeyInt.
                        case "SaveChangePriceInBase":
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddComboBox(configuration.KeyName, configuration.KeyInt, tlpConfigurations, ref i, new List<ItemSimple>
                            {
                                new ItemSimple(0, Resources.Lang.Никогда),
                                new ItemSimple(1, Resources.Lang.ТолькоЕслиЦенаБылаНулевой),
                                new ItemSimple(2, Resources.Lang.Всегда)
                            });
                            break;

                        // Checked means always; unchecked means the choice is left open.
                        case "PrintFP":
                            var chkPrintFp = new CheckBox();
                            chkPrintFp.Checked = Convert.ToBoolean(configuration.KeyValue);
                            chkPrintFp.CheckStateChanged += Parameter_TextChanged;
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            chkPrintFp.Dock = DockStyle.Fill;
                            chkPrintFp.Name = configuration.KeyName;
                            chkPrintFp.Text = chkPrintFp.Checked ? Resources.Lang.Всегда : Resources.Lang.ПоВыбору;
                            tlpConfigurations.Controls.Add(chkPrintFp, 1, i);
                            i++;
                            break;

                        // The same checkbox, with feminine captions. Parameter_TextChanged gives
                        // this group the same captions through its default case.
                        case "DiscountReceipt":
                        case "ChangePrepayment":
                        case "ShippedWork":
                        case "PrintDraft":
                        case "Prepayment100":
                        case "PayCredit":
                        case "AccessStartScreen":
                        case "PayCard":
                        case "PayBank":
                        case "PayCert":
                        case "NotPay":
                        case "Prepay":
                        case "PayAvans":
                        case "SetsWork":
                        case "NotFiscalPrint":
                        case "ChangeObject":
                        case "DeliveryWork":
                        case "MultiCardPay":
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddCheckbox(configuration.KeyName, configuration.KeyValue, tlpConfigurations, ref i, Resources.Lang.Разрешена, Resources.Lang.Запрещена);
                            break;

                        // Free-text setting; every keystroke stores the whole text.
                        case "EnterWithPC":
                            var txtEnterPc = new TextBox();
                            txtEnterPc.Text = configuration.KeyValue;
                            txtEnterPc.TextChanged += Parameter_TextChanged;
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            txtEnterPc.Dock = DockStyle.Fill;
                            txtEnterPc.Name = configuration.KeyName;
                            tlpConfigurations.Controls.Add(txtEnterPc, 1, i);
                            i++;
                            break;

                        // Accepts either integer text or older boolean text. For example "2" gives
                        // 2, "True" gives 1, and "False" or unparsable text gives 0. Any later
                        // choice is stored back as integer text.
                        case "NotClose":
                            int permissionCombo = 0;
                            if (!int.TryParse(configuration.KeyValue, out permissionCombo))
                            {
                                bool temp;
                                bool.TryParse(configuration.KeyValue, out temp);
                                permissionCombo = temp ? 1 : 0;
                            }
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddComboBox(configuration.KeyName, permissionCombo, tlpConfigurations, ref i, new List<ItemSimple>
                            {
                                new ItemSimple(0, Resources.Lang.Разрешен),
                                new ItemSimple(1, Resources.Lang.Запрещён),
                                new ItemSimple(2, Resources.Lang.ТолькоИзПрограммы)
                            });
                            break;

                        // Option 2 allows deletion only for rows that are not yet fixed.
                        case "DeleteRow":
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddComboBox(configuration.KeyName, configuration.KeyInt, tlpConfigurations, ref i, new List<ItemSimple>
                            {
                                new ItemSimple(0, Resources.Lang.Запрещено),
                                new ItemSimple(1, Resources.Lang.Разрешено),
                                new ItemSimple(2, Resources.Lang.РазрешеноДляНеЗафиксированных)
                            });
                            break;

                        // The options for these keys come from RoleUser.GetVariants, and the
                        // selected value is the role variant's ID.
                        case "GoodReceiptFront":
                        case "StatusPreReceipt":
                        case "EmployeeFront":
                        case "ServicePrintRestaurant":
                        case "StatusCancelOrder":
                        case "ReportsFront":
                        case "DocumentManagerFront":
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddComboBox(configuration.KeyName, configuration.KeyInt, tlpConfigurations, ref i, RoleUser.GetVariants());
                            break;

                        // The same checkbox, with masculine captions that match the case list in
                        // Parameter_TextChanged.
                        case "GoodsStopList":
                        case "FullInventory":
                        case "ClearOperation":
                        case "ReceiptExpense":
                        case "RefundClient":
                        case "AccessDeviceManager":
                        case "ManualEditNoteDeletePosition":
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddCheckbox(configuration.KeyName, configuration.KeyValue, tlpConfigurations, ref i, Resources.Lang.Разрешён, Resources.Lang.Запрещён);
                            break;

                        // Checked limits the view to the user's own orders; unchecked shows all
                        // orders.
                        case "DisplayOrders":
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddCheckbox(configuration.KeyName, configuration.KeyValue, tlpConfigurations, ref i, Resources.Lang.ТолькоСвои, Resources.Lang.Все);
                            break;

                        // Four import modes, stored as 0 to 3.
                        case "ImportExcelType":
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddComboBox(configuration.KeyName, configuration.KeyInt, tlpConfigurations, ref i, new List<ItemSimple>
                            {
                                new ItemSimple(0, Resources.Lang.Все),
                                new ItemSimple(1, Resources.Lang.Добавление),
                                new ItemSimple(2, Resources.Lang.Замена),
                                new ItemSimple(3, Resources.Lang.Пропуск)
                            });
                            break;

                        // Option 2 allows the change except for weighed goods.
                        case "ChangeQuantity":
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddComboBox(configuration.KeyName, configuration.KeyInt, tlpConfigurations, ref i, new List<ItemSimple>
                            {
                                new ItemSimple(0, Resources.Lang.Запрещено),
                                new ItemSimple(1, Resources.Lang.Разрешено),
                                new ItemSimple(2, "Разрешено, кроме весовых")
                            });
                            break;

                        // Option 2 allows adding a used mark, but only with a rights check.
                        case "AddUsedMark":
                            tlpConfigurations.Controls.Add(lbl, 0, i);
                            AddComboBox(configuration.KeyName, configuration.KeyInt, tlpConfigurations, ref i, new List<ItemSimple>
                            {
                                new ItemSimple(0, Resources.Lang.Запрещено),
                                new ItemSimple(1, Resources.Lang.Разрешено),
                                new ItemSimple(2, "Разрешено с проверкой прав")
                            });
                            break;
                    }

                    // Only the single row style from the designer is adjusted; rows beyond it have
                    // no style of their own.
                    tlpConfigurations.RowStyles[0].Height = 28;
                }
            }

            // With no rows, the message appears only when the caller asks for it and a filter is
            // set. Opening a user who has no settings shows an empty table.
            if (i == 0)
            {
                tlpConfigurations.RowCount = 0;

                if (showMessage && !string.IsNullOrWhiteSpace(lowerFilter))
                {
                    lblMessage.Text = NoMatchText;
                    lblMessage.Visible = true;
                }

                return;
            }

            // The row count is the number of rows built plus one.
            tlpConfigurations.RowCount = i + 1;
            lblMessage.Visible = false;
        }

        /// <summary>
        /// The only design step is building the user tree, which also selects and renders the first
        /// user.
        /// </summary>
        private void LoadDesign()
        {
            BuildUserTree();
        }

        /// <summary>
        /// Only users whose list was loaded can hold edits, and only entries flagged IsChange are
        /// written. GetAll then reloads the shared settings. Setting the DialogResult to OK closes
        /// the form and stops OnFormClosed from discarding the edits.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (User_v3 user in bsUsers)
            {
                if (user.Configurations == null)
                    continue;

                foreach (Configuration_v2 configuration in user.Configurations)
                {
                    if (configuration.IsChange)
                        Configuration_v2.AddUpdate(configuration.KeyName, configuration.KeyValue, user.ID, false);
                }
            }

            Configuration_v2.GetAll();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Adds a node for each child of root, recursively. A menu item with no stored setting is
        /// checked and gets a new entry with "True", but IsChange stays false, so Save writes it
        /// only if it is later ticked or copied. The user's Configurations list must already be
        /// loaded.
        /// </summary>
        private void FillNode(TreeNode node, MenuGUI root)
        {
            User_v3 user = (User_v3)bsUsers.Current;

            foreach (MenuGUI menu in root.Items)
            {
                var nodeChild = new TreeNode();
                nodeChild.Text = menu.Text;
                nodeChild.Tag = menu.Name;

                // The node's Tag holds the menu name, which is also the configuration key.
                Configuration_v2 configuration = user.Configurations.FirstOrDefault(c => c.KeyName == nodeChild.Tag.ToString());

                if (configuration != null)
                {
                    nodeChild.Checked = Convert.ToBoolean(configuration.KeyValue);
                }
                else
                {
                    nodeChild.Checked = true;

                    configuration = new Configuration_v2
                    {
                        KeyName = nodeChild.Tag.ToString(),
                        KeyValue = nodeChild.Checked.ToString(),
                        UserID = user.ID
                    };

                    user.Configurations.Add(configuration);
                }

                node.Nodes.Add(nodeChild);

                FillNode(nodeChild, menu);
            }
        }

        /// <summary>
        /// Rebuilds tvMenu from CurrentSettings_v2.MenuGUI for the current user. Each node's
        /// Checked is set before the node joins the tree, so tvMenu_AfterCheck does not fire and
        /// mark the setting as changed.
        /// </summary>
        private void FillTreeView()
        {
            User_v3 user = (User_v3)bsUsers.Current;
            tvMenu.Nodes.Clear();

            foreach (MenuGUI menu in CurrentSettings_v2.MenuGUI)
            {
                var node = new TreeNode();
                node.Text = menu.Text;
                node.Tag = menu.Name;

                // The list is loaded only when it is null, which in this loop means only on the
                // first pass.
                user.Configurations = user.Configurations == null ? TeltaRexData.Configurations.Where(c => c.UserID == user.ID).ToList() : user.Configurations;

                Configuration_v2 configuration = user.Configurations.FirstOrDefault(c => c.KeyName == node.Tag.ToString());

                if (configuration != null)
                {
                    node.Checked = Convert.ToBoolean(configuration.KeyValue);
                }
                else
                {
                    node.Checked = true;

                    configuration = new Configuration_v2
                    {
                        KeyName = node.Tag.ToString(),
                        KeyValue = node.Checked.ToString(),
                        UserID = user.ID
                    };

                    user.Configurations.Add(configuration);
                }

                tvMenu.Nodes.Add(node);

                FillNode(node, menu);
            }
        }

        /// <summary>
        /// Builds nodes from a live ToolStrip collection. Only menu items with non-blank text that
        /// contains no '&amp;' are included, recursing into their drop-downs. An item with no
        /// stored setting starts checked only if it is enabled. An exception is logged and ends the
        /// walk at that level.
        /// </summary>
        private void FillNode(TreeNode parentNode, ToolStripItemCollection item)
        {
            try
            {
                User_v3 user = (User_v3)bsUsers.Current;

                for (int i = 0; i < item.Count; i++)
                {
                    if (item[i] is ToolStripMenuItem && !string.IsNullOrWhiteSpace(item[i].Text) && !item[i].Text.Contains("&"))
                    {
                        var node = new TreeNode(item[i].Text);

                        node.Tag = item[i].Name;

                        Configuration_v2 configuration = user.Configurations.FirstOrDefault(c => c.KeyName == node.Tag.ToString());

                        if (configuration != null)
                        {
                            node.Checked = Convert.ToBoolean(configuration.KeyValue);
                        }
                        else
                        {
                            // A new node starts unchecked, so a disabled item is stored as
                            // "False".
                            if (item[i].Enabled)
                                node.Checked = true;

                            configuration = new Configuration_v2
                            {
                                KeyName = node.Tag.ToString(),
                                KeyValue = node.Checked.ToString(),
                                UserID = user.ID
                            };

                            user.Configurations.Add(configuration);
                        }

                        parentNode.Nodes.Add(node);

                        FillNode(node, ((ToolStripMenuItem)item[i]).DropDownItems);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// One handler serves every editor in the settings table. It finds the configuration whose
        /// key equals the control's Name, stores the new value as text and sets IsChange. Checkbox
        /// values become "True" or "False", numbers and combo IDs become digits, and text boxes
        /// store their text. Nothing reaches storage until Save.
        /// </summary>
        private void Parameter_TextChanged(object sender, EventArgs e)
        {
            User_v3 user = (User_v3)bsUsers.Current;

            if (sender is CheckBox)
            {
                var config = user.Configurations.FirstOrDefault(c => c.KeyName == (sender as CheckBox).Name);

                // A control whose key is not in the user's list changes nothing.
                if (config == null)
                    return;

                // Refreshes the checkbox caption so it matches the captions chosen in
                // BuildCofigTable for the same key.
                switch ((sender as CheckBox).Name)
                {
                    case "HideGoodPriceIn":
                    case "HideRealQuantity":
                    case "FrontSearchPanel":
                        if ((sender as CheckBox).Checked)
                            (sender as CheckBox).Text = Resources.Lang.Скрывать;
                        else
                            (sender as CheckBox).Text = Resources.Lang.Показывать;
                        break;

                    case "NotClose":
                        if ((sender as CheckBox).Checked)
                            (sender as CheckBox).Text = Resources.Lang.Запрещён;
                        else
                            (sender as CheckBox).Text = Resources.Lang.Разрешён;
                        break;

                    case "GoodsStopList":
                    case "FullInventory":
                    case "ClearOperation":
                    case "ReceiptExpense":
                    case "RefundClient":
                    case "AccessDeviceManager":
                    case "ManualEditNoteDeletePosition":
                        if ((sender as CheckBox).Checked)
                            (sender as CheckBox).Text = Resources.Lang.Разрешён;
                        else
                            (sender as CheckBox).Text = Resources.Lang.Запрещен;
                        break;

                    case "ChangePrice":
                    case "ChangeGood":
                    case "OfflinePOS":
                    case "ShutdownPC":
                    case "ChangePartner":
                    case "AccessReportX":
                    case "AccessReportZ":
                    case "ChangeBonuses":
                    case "OpenBottle":
                    case "ChangeDateDoc":
                    case "ChangePartnerFront":
                    case "MinQuantityChanged":
                    case "ChangeGroupPositionInShop":
                    case "CalcPrice":
                    case "EDOAccessSignNoPurchase":
                    case "CreateDocCopyInOperation":
                    case "CreateDocCopyInManager":
                    case "MassChangeDictionaries":
                    case "OpenDeferReceipts":
                    case "SaveDraftDocument":
                    case "WriteOffCertificateBalance":
                        (sender as CheckBox).Text = (sender as CheckBox).Checked ? Resources.Lang.Разрешено : Resources.Lang.Запрещено;
                        break;

                    case "PrintFP":
                        (sender as CheckBox).Text = (sender as CheckBox).Checked ? Resources.Lang.Всегда : Resources.Lang.ПоВыбору;
                        break;

                    case "SaveChangePriceInBase":
                        (sender as CheckBox).Text = (sender as CheckBox).Checked ? Resources.Lang.ТолькоЕслиЦенаБылаНулевой : Resources.Lang.Всегда;
                        break;

                    case "DisplayOrders":
                        CheckBox chk = (sender as CheckBox);
                        string message = (sender as CheckBox).Checked ? Resources.Lang.ТолькоСвои : Resources.Lang.Все;
                        chk.Text = message;
                        break;
                    // Keys not listed above get the feminine captions used for the DiscountReceipt
                    // group.
                    default:
                        if ((sender as CheckBox).Checked)
                            (sender as CheckBox).Text = Resources.Lang.Разрешена;
                        else
                            (sender as CheckBox).Text = Resources.Lang.Запрещена;
                        break;
                }

                // The value is stored after the caption update, as "True" or "False".
                config.IsChange = true;
                config.KeyValue = (sender as CheckBox).Checked.ToString();
            }
            else if (sender is NumericUpDown)
            {
                Configuration_v2 config = user.Configurations.FirstOrDefault(c => c.KeyName == (sender as NumericUpDown).Name);

                if (config == null)
                    return;

                config.IsChange = true;
                // The decimal value is stored as text; for example, 15 becomes "15".
                config.KeyValue = (sender as NumericUpDown).Value.ToString();
            }
            else if (sender is TextBox)
            {
                Configuration_v2 config = user.Configurations.FirstOrDefault(c => c.KeyName == (sender as TextBox).Name);

                if (config == null)
                    return;

                config.IsChange = true;
                config.KeyValue = (sender as TextBox).Text.ToString();
            }
            else if (sender is ComboBox)
            {
                var combo = ((ComboBox)sender);

                Configuration_v2 config = user.Configurations.FirstOrDefault(c => c.KeyName == combo.Name);

                if (config == null)
                    return;

                config.IsChange = true;
                // ItemSimple IDs are integers. For example, choosing Всегда for
                // SaveChangePriceInBase stores "2".
                config.KeyValue = ((int)combo.SelectedValue).ToString();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape cancels even when a child control has focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // Edits change the loaded settings in place, so closing without saving loads them again.
            if (DialogResult != DialogResult.OK)
                Configuration_v2.GetAll();
        }

        /// <summary>
        /// Records a check made on the menu tree for the current user. It is ignored in group mode
        /// and when there is no current user. A key with no entry gets a new one already flagged as
        /// changed.
        /// </summary>
        private void tvMenu_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!showUserRights)
                return;

            User_v3 user = (User_v3)bsUsers.Current;

            if (user == null)
                return;

            Configuration_v2 configuration = user.Configurations.FirstOrDefault(c => c.KeyName == e.Node.Tag.ToString());

            if (configuration != null)
            {
                configuration.IsChange = true;
                configuration.KeyValue = e.Node.Checked.ToString();
                return;
            }

            configuration = new Configuration_v2
            {
                KeyName = e.Node.Tag.ToString(),
                KeyValue = e.Node.Checked.ToString(),
                UserID = user.ID,
                IsChange = true
            };

            user.Configurations.Add(configuration);
        }

        /// <summary>
        /// A group node shows only Apply to group; a user node shows the other items. When the
        /// right-click hit no usable node, the menu is cancelled. Apply to group is enabled only
        /// when a source was copied and the group holds some other user. For example, after copying
        /// user 5, a group whose only member is user 5 leaves the item disabled.
        /// </summary>
        private void CmsUsers_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool isGroup = contextNode?.Tag is AccessGroupTag;

            tsmiCopyRules.Visible = !isGroup;
            tsmiApplyRules.Visible = !isGroup;
            toolStripMenuItem1.Visible = !isGroup;
            tsmiDefault.Visible = !isGroup;
            tsmiApplyToGroup.Visible = isGroup;

            if (isGroup)
            {
                var tag = (AccessGroupTag)contextNode.Tag;
                tsmiApplyToGroup.Enabled = CopyUserID != 0 && UsersInGroup(tag).Any(u => u.ID != CopyUserID);
                return;
            }

            User_v3 user = contextNode?.Tag as User_v3;

            if (user == null)
            {
                e.Cancel = true;
                return;
            }

            // Rules cannot be applied from a user to that same user.
            tsmiApplyRules.Enabled = CopyUserID != 0 && user.ID != CopyUserID;
        }

        /// <summary>
        /// Only the source's ID is kept. At apply time the source's current in-memory settings are
        /// copied, including any unsaved edits.
        /// </summary>
        private void tsmiCopyRules_Click(object sender, EventArgs e)
        {
            User_v3 source = contextNode?.Tag as User_v3;

            if (source == null)
                return;

            CopyUserID = source.ID;

            tsmiApplyRules.Text = "Применить (от " + source.DisplayName + ")";
            tsmiApplyToGroup.Text = "Применить к группе (от " + source.DisplayName + ")";
        }

        /// <summary>
        /// Asks for confirmation, then copies the remembered source's rules onto the right-clicked
        /// user. If the source is no longer on the form, nothing happens.
        /// </summary>
        private void tsmiApplyRules_Click(object sender, EventArgs e)
        {
            User_v3 target = contextNode?.Tag as User_v3;

            if (target == null)
                return;

            if (MessageBox.Show(Resources.Lang.ВыДействительноХотитеПрименитьПравилаДляВыбранногоПользователя,
                    Resources.Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            User_v3 source = UsersOnForm().FirstOrDefault(u => u.ID == CopyUserID);

            if (source == null)
                return;

            CopyRulesTo(source, target);

            // The page is refreshed only when the target is the user being displayed, so the
            // editors show the copied values.
            if (showUserRights && bsUsers.Current is User_v3 shown && shown.ID == target.ID)
                SelectUser();
        }

        /// <summary>
        /// The targets are every user in the group and its subgroups, except the source.
        /// </summary>
        private void tsmiApplyToGroup_Click(object sender, EventArgs e)
        {
            object nodeTag = contextNode?.Tag;
            if (!(nodeTag is AccessGroupTag tag))
                return;

            User_v3 source = UsersOnForm().FirstOrDefault(u => u.ID == CopyUserID);

            if (source == null)
                return;

            List<User_v3> targets = UsersInGroup(tag).Where(u => u.ID != CopyUserID).ToList();

            if (targets.Count == 0)
                return;

            // The hint is added when a target sits in a nested group. For example, if group 3 has
            // child group 7, a user with GroupID 7 triggers it. The synthetic node never shows the
            // hint.
            string includesSubgroupsHint = tag.Id != UnassignedGroupId && targets.Any(u => u.GroupID != tag.Id)
                ? " Вложенные группы включены."
                : string.Empty;

            if (MessageBox.Show(
                    $"Вы действительно хотите применить права пользователя {source.DisplayName} к группе {tag.Name}?{includesSubgroupsHint}\nПользователей: {targets.Count}",
                    Resources.Lang.Внимание,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Each target receives its own copy of every source key, flagged as changed.
            foreach (User_v3 target in targets)
                CopyRulesTo(source, target);

            if (showUserRights && bsUsers.Current is User_v3 shown && targets.Any(u => u.ID == shown.ID))
                SelectUser();
        }

        /// <summary>
        /// Only right-clicks are handled. A user node is also selected, so the right panel shows
        /// the user the menu acts on; a group node leaves the current selection as it is.
        /// </summary>
        private void tvUsers_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            contextNode = e.Node;

            if (e.Node.Tag is User_v3)
                tvUsers.SelectedNode = e.Node;

            cmsUsers.Show(tvUsers, e.Location);
        }

        /// <summary>
        /// Lets through selections made during a rebuild, by keyboard or code, or on user nodes. A
        /// mouse click on a group label is cancelled and turned into an expand or collapse of that
        /// group instead.
        /// </summary>
        private void tvUsers_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (buildingUserTree
                || e.Action != TreeViewAction.ByMouse
                || e.Node?.Tag is User_v3)
            {
                return;
            }

            e.Cancel = true;

            // Ignores a click that follows the previous toggle within the double-click time.
            if ((DateTime.UtcNow - lastGroupToggleUtc).TotalMilliseconds
                <= SystemInformation.DoubleClickTime)
            {
                return;
            }

            TreeNode node = e.Node;
            lastGroupToggleUtc = DateTime.UtcNow;

            // The toggle is queued to run after the current event. Its Expand or Collapse is not a
            // mouse action, so CancelGroupLabelToggle lets it through. If the node was removed by
            // a rebuild in the meantime, TreeView is null and nothing happens.
            BeginInvoke((Action)(() =>
            {
                if (node.TreeView == null)
                    return;

                if (node.IsExpanded)
                    node.Collapse();
                else
                    node.Expand();
            }));
        }

        /// <summary>
        /// Blocks expanding by a mouse click on a group label, leaving the plus/minus glyph as the
        /// only direct mouse toggle.
        /// </summary>
        private void tvUsers_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            CancelGroupLabelToggle(e);
        }

        private void tvUsers_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            CancelGroupLabelToggle(e);
        }

        /// <summary>
        /// A user node shows that user. A group node, which only the keyboard can select, switches
        /// to group mode and renders the hint. Events raised during a rebuild are ignored.
        /// </summary>
        private void tvUsers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (buildingUserTree)
                return;

            if (e.Node?.Tag is User_v3 user)
            {
                ShowUser(user);
                return;
            }

            if (e.Node?.Tag is AccessGroupTag)
            {
                showUserRights = false;
                SelectUser();
            }
        }

        /// <summary>
        /// Rebuilds tvUsers. Root groups (ParentID 0) are added in Sort order, then by Name, with
        /// their subgroups and users. Users left over go under a synthetic node at the end. The
        /// tree is then expanded and the first user is selected.
        /// </summary>
        private void BuildUserTree()
        {
            List<User_v3> users = UsersOnForm();
            // A null result is treated as an empty list.
            accessGroups = DictionaryGroups.GetGroupsList(ECodeDataType.Users, 0, "")
                ?? new List<DictionaryGroups>();
            placedGroupIds.Clear();

            // The bold font is applied only once, so repeated rebuilds do not derive fonts from
            // fonts again.
            if (tvUsers.Font.Style != FontStyle.Bold)
                tvUsers.Font = new Font(tvUsers.Font, FontStyle.Bold);

            // Derived from the bold tree font, so it keeps the same family and size, only regular.
            if (userNodeFont == null)
                userNodeFont = new Font(tvUsers.Font, FontStyle.Regular);

            // The finally block resets the flag and ends the update even if building throws.
            buildingUserTree = true;
            tvUsers.BeginUpdate();

            try
            {
                tvUsers.Nodes.Clear();

                foreach (DictionaryGroups group in accessGroups
                    .Where(g => g.ParentID == 0)
                    .OrderBy(g => g.Sort)
                    .ThenBy(g => g.Name))
                {
                    AddGroupNode(tvUsers.Nodes, group);
                }

                // Users left over include GroupID 0 and any group whose ParentID chain never
                // reaches a root, because the walk starts only from roots.
                List<User_v3> ungrouped = users
                    .Where(u => !placedGroupIds.Contains(u.GroupID))
                    .OrderBy(u => u.DisplayName)
                    .ToList();

                if (ungrouped.Count > 0)
                {
                    var ungroupedNode = CreateGroupNode(UnassignedGroupId, UnassignedGroupName);

                    foreach (User_v3 user in ungrouped)
                        ungroupedNode.Nodes.Add(CreateUserNode(user));

                    tvUsers.Nodes.Add(ungroupedNode);
                }

                tvUsers.ExpandAll();
                tvUsers.SelectedNode = FindFirstUserNode(tvUsers.Nodes);
            }
            finally
            {
                tvUsers.EndUpdate();
                buildingUserTree = false;
            }

            // The user is shown after the flag is cleared, because AfterSelect ignored the
            // selection made during the build. If the tree has no user nodes, nothing is shown.
            if (tvUsers.SelectedNode?.Tag is User_v3 selectedUser)
                ShowUser(selectedUser);
        }

        /// <summary>
        /// Builds a group node with its subgroups first, then its own users sorted by name, and
        /// only then attaches it to parent.
        /// </summary>
        private void AddGroupNode(TreeNodeCollection parent, DictionaryGroups group)
        {
            // HashSet.Add returns false for an ID already placed, so each group ID gets one node.
            if (!placedGroupIds.Add(group.ID))
                return;

            TreeNode node = CreateGroupNode(group.ID, group.Name);

            foreach (DictionaryGroups child in accessGroups
                .Where(g => g.ParentID == group.ID)
                .OrderBy(g => g.Sort)
                .ThenBy(g => g.Name))
            {
                AddGroupNode(node.Nodes, child);
            }

            foreach (User_v3 user in UsersOnForm()
                .Where(u => u.GroupID == group.ID)
                .OrderBy(u => u.DisplayName))
            {
                node.Nodes.Add(CreateUserNode(user));
            }

            parent.Add(node);
        }

        private TreeNode CreateGroupNode(int id, string name)
        {
            return new TreeNode(name)
            {
                Tag = new AccessGroupTag { Id = id, Name = name },
                ToolTipText = name
            };
        }

        /// <summary>
        /// The tag is the same User_v3 instance held in bsUsers, so context-menu edits change the
        /// data shown on the form.
        /// </summary>
        private TreeNode CreateUserNode(User_v3 user)
        {
            return new TreeNode(user.DisplayName)
            {
                Tag = user,
                NodeFont = userNodeFont,
                ToolTipText = user.DisplayName
            };
        }

        /// <summary>
        /// Depth-first search that returns the first user node in display order, descending through
        /// groups that hold only subgroups. Returns null if there is none.
        /// </summary>
        private static TreeNode FindFirstUserNode(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is User_v3)
                    return node;

                TreeNode nested = FindFirstUserNode(node.Nodes);

                if (nested != null)
                    return nested;
            }

            return null;
        }

        /// <summary>
        /// Leaves group mode. If the user is at another position, moving the position renders
        /// through PositionChanged. Otherwise no event would fire, so it renders directly; for
        /// example, clicking a group and then the same user again.
        /// </summary>
        private void ShowUser(User_v3 user)
        {
            showUserRights = true;
            int position = UsersOnForm().FindIndex(u => u.ID == user.ID);

            if (position >= 0 && bsUsers.Position != position)
            {
                bsUsers.Position = position;
                return;
            }

            SelectUser();
        }

        private List<User_v3> UsersOnForm()
        {
            return (List<User_v3>)bsUsers.DataSource;
        }

        /// <summary>
        /// For the synthetic node, returns the users outside every placed group. Otherwise returns
        /// the users of the group and all its descendants.
        /// </summary>
        private List<User_v3> UsersInGroup(AccessGroupTag tag)
        {
            List<User_v3> users = UsersOnForm();

            if (tag.Id == UnassignedGroupId)
                return users.Where(u => !placedGroupIds.Contains(u.GroupID)).ToList();

            var ids = new HashSet<int>();
            CollectGroupIds(tag.Id, ids);

            return users.Where(u => ids.Contains(u.GroupID)).ToList();
        }

        /// <summary>
        /// Adds groupId and, recursively, its children. The Add check stops at an ID already
        /// collected.
        /// </summary>
        private void CollectGroupIds(int groupId, HashSet<int> ids)
        {
            if (!ids.Add(groupId))
                return;

            foreach (DictionaryGroups child in accessGroups.Where(g => g.ParentID == groupId))
                CollectGroupIds(child.ID, ids);
        }

        /// <summary>
        /// Same lazy load as in the page builders, for users who may never have been displayed.
        /// </summary>
        private static void EnsureConfigurations(User_v3 user)
        {
            if (user.Configurations == null)
                user.Configurations = TeltaRexData.Configurations.Where(c => c.UserID == user.ID).ToList();
        }

        private static void CopyRulesTo(User_v3 source, User_v3 target)
        {
            EnsureConfigurations(source);
            EnsureConfigurations(target);

            // Keys the target lacks, such as menu items never changed for it, are added. Every
            // copied key is flagged as changed even if the value is equal. Nothing is stored until
            // Save.
            foreach (Configuration_v2 copy in source.Configurations)
            {
                // Keys the target has but the source lacks are left untouched.
                Configuration_v2 targetConfig = target.Configurations
                    .FirstOrDefault(c => c.KeyName == copy.KeyName);

                if (targetConfig == null)
                {
                    targetConfig = new Configuration_v2 { KeyName = copy.KeyName, UserID = target.ID };
                    target.Configurations.Add(targetConfig);
                }

                targetConfig.IsChange = true;
                targetConfig.KeyValue = copy.KeyValue;
            }
        }

        /// <summary>
        /// Shared by BeforeExpand and BeforeCollapse. It cancels mouse-driven toggles of group
        /// nodes unless the cursor is on the plus/minus glyph, so label clicks toggle only through
        /// the delayed path in tvUsers_BeforeSelect.
        /// </summary>
        private void CancelGroupLabelToggle(TreeViewCancelEventArgs e)
        {
            if (e.Action != TreeViewAction.ByMouse || e.Node?.Tag is User_v3)
                return;

            // The screen cursor position is converted to tree coordinates so the hit test reports
            // which part of the node is under the mouse.
            if (tvUsers.HitTest(tvUsers.PointToClient(Cursor.Position)).Location
                == TreeViewHitTestLocations.PlusMinus)
            {
                return;
            }

            e.Cancel = true;
        }

        /// <summary>
        /// Renders the current user, or the group hint, on whichever page is open.
        /// </summary>
        private void SelectUser()
        {
            if (kdnMain.SelectedPage == kpConfigurations)
            {
                BuildCofigTable(settingsFilter);
                return;
            }

            BuildTreeMenu();
        }

        /// <summary>
        /// Resets the right-clicked user through SetDefaultAccess, then refreshes the page if that
        /// user is on display.
        /// </summary>
        private void tsmiDefault_Click(object sender, EventArgs e)
        {
            User_v3 target = contextNode?.Tag as User_v3;

            if (target == null)
                return;

            target.SetDefaultAccess();

            if (showUserRights && bsUsers.Current is User_v3 shown && shown.ID == target.ID)
                SelectUser();
        }

        /// <summary>
        /// The navigator starts on the settings page, so on load the table is rebuilt for the
        /// current user with the stored filter.
        /// </summary>
        private void FUserAccess_Load(object sender, EventArgs e)
        {
            BuildCofigTable(settingsFilter);
        }

        /// <summary>
        /// During Selecting, SelectedPage is still the old page, so e.Item picks which page to
        /// build; SelectUser cannot be used here.
        /// </summary>
        private void kdnMain_Selecting(object sender, Krypton.Navigator.KryptonPageCancelEventArgs e)
        {
            if (e.Item == kpConfigurations)
                BuildCofigTable(settingsFilter);
            else
                BuildTreeMenu();
        }

        /// <summary>
        /// Only Enter commits the search. The filter is stored even on the menu page and applies
        /// once the settings page is shown again.
        /// </summary>
        private void ktbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            settingsFilter = ktbSearch.Text?.Trim() ?? string.Empty;

            if (kdnMain.SelectedPage == kpConfigurations)
                BuildCofigTable(settingsFilter, !string.IsNullOrWhiteSpace(settingsFilter));
        }

        /// <summary>
        /// Same as pressing Enter: the no-match message is requested only for a non-empty filter.
        /// </summary>
        private void bsaSearch_Click(object sender, EventArgs e)
        {
            settingsFilter = ktbSearch.Text?.Trim() ?? string.Empty;

            if (kdnMain.SelectedPage == kpConfigurations)
                BuildCofigTable(settingsFilter, !string.IsNullOrWhiteSpace(settingsFilter));
        }

        /// <summary>
        /// Clears the box and the stored filter, then shows every setting again if the settings
        /// page is open.
        /// </summary>
        private void bsaClear_Click(object sender, EventArgs e)
        {
            ktbSearch.Clear();
            settingsFilter = string.Empty;

            if (kdnMain.SelectedPage == kpConfigurations)
                BuildCofigTable();
        }
    }
}
