/*
 * Edits one device's settings in a dialog. Load copies the device's fields into the controls, and
 * Save validates them and copies them back. Print groups travel between the form and the device as
 * the printGroups string. That string is a comma-separated list of group IDs, "0" means all
 * groups, and an empty string makes every node start checked. The goods-group tree is built from a
 * flat list linked by ParentID. Checks cascade from parent to children, and headers with a checked
 * descendant are drawn bold. The fillingGroups and applyingGroupFont flags stop AfterCheck from
 * reacting to the form's own check changes. Buttons also create receipt templates as JSON files,
 * perform cash in/out and open the drawer through PrinterService.
 */
using FastReport;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using static LormeVan.DeviceManager.Scripts;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.Dictionaries.DevicesEdit;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FDevicesEdit_v3 : ThemeForm
    {
        /// <summary>
        /// Validates the input, writes every control value back into device and sets DialogResult
        /// to OK. Each early return leaves DialogResult unset, so the dialog stays open with the
        /// offending page and control focused.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Tests the driver already stored on device; device.Driver is only overwritten from
            // kcbTypeDevice further down.
            if (device.Driver == (int)EModelDevice.ATOLFPRINTAIR)
            {
                if (string.IsNullOrWhiteSpace(cbPrinterName.Text) || cbPrinterName.Text == Lang.ПринтерНеВыбран)
                {
                    AppLogs.MessageLog(Lang.ВыберитеПринтер, ELogStatus.Critical);
                    cbPrinterName.Focus();
                    return;
                }
            }

            // An empty INN is accepted. A non-empty one must pass Validations.IsValidINN, and on
            // failure the kpOthers page is selected first so the focused text box is visible.
            if(!string.IsNullOrWhiteSpace(tbUniqueCode.Text) && !Validations.IsValidINN(tbUniqueCode.Text, out string innError, true))
            {
                AppLogs.MessageLog(innError, ELogStatus.Critical);
                knMain.SelectedPage= kpOthers;
                tbUniqueCode.Focus();
                return;
            }

            // A blank display name falls back to the text of the selected device type.
            device.Name = string.IsNullOrWhiteSpace(ktbDisplayName.Text) ? kcbTypeDevice.Text : ktbDisplayName.Text;
            device.PrintType = cbPrintType.SelectedIndex;
            device.IsUnloadDriver = bshgIsUnloadDriver.Checked == ButtonCheckState.Checked;
            device.Driver = (int)kcbTypeDevice.SelectedValue;
            device.SerialNumber = ktbSerialNumber.Text;
            device.IsNotFiscalPrint = chbNotFiscalPrint.Checked;
            if (!TryChosenTaxSystem(out int systemTax))
            {
                knMain.SelectedPage = kpGeneral;
                AppLogs.MessageLog("Выберите систему налогообложения.", ELogStatus.Critical);
                cbTaxSystem.Focus();
                return;
            }

            device.TaxSystem = systemTax;
            device.Priority = Convert.ToInt32(knudPriority.Value);
            device.DepartmentPOS = Convert.ToInt32(nudDepartmentPOS.Value);
            device.CashierName = tbUserName.Text;
            device.CashierInn = tbUniqueCode.Text;
            device.IsElectronicReceipt = chbElectronicReceipt.Checked;
            device.AskPrint = (int) cbAskPrint.SelectedValue;
            device.PosTerminalID = tbPosTerminalID.Text;
            device.VersionFFD = cbVersionFFD.Text;
            device.WidthPaper = ConvertString.ToInt(cbWidthPaper.Text);
            device.LeftMargin = ConvertString.ToInt(nudLeftMargin.Value);
            device.RightMargin = ConvertString.ToInt(nudRightMargin.Value);
            device.LinkedGUID = (string)cbLinkedDevice.SelectedValue;
            // A null selection falls back to DeviceUiCatalog.DefaultCodePage for the code page and
            // to 0 for the pay type.
            device.CodePage = cbCodePage.SelectedValue == null ? DeviceUiCatalog.DefaultCodePage : (int)cbCodePage.SelectedValue;
            device.PayType = cbPayType.SelectedValue == null ? 0 : (int)cbPayType.SelectedValue;
            device.IsPrintReport = chbIsPrintReports.Checked;
            device.IsCut = chbIsCut.Checked;
            // The Tag holds the organization ID chosen on load; it stays 0 when no matching
            // organization was found.
            device.OrganizationID = ConvertString.ToInt(ktbOrganization.Tag);
            ApplyConnectionUiToDevice();

            device.ID = deviceId;

            // When "all groups" is ticked the list is the single value "0"; otherwise
            // CallRecursive rebuilds it from the current checks.
            if (chbAllPrintGroups.Checked)
                printGroups = "0";
            else 
                CallRecursive(tvGoodsGroups);

            device.GoodGroups = printGroups;

            // The common template falls back to this fixed GUID and the other template slots are
            // cleared, so only templates in assignedTemplates survive. If two assigned templates
            // share a type, the later one in the list wins.
            device.Template = "ced0c1ff-79e8-46ac-aaf8-9d3d29570bc6";
            device.TemplateNotFiscal = null;
            device.TemplatePrecheque = null;
            device.TemplateService = null;
            device.TemplateFixation = null;
            device.TemplateGoodReceipt = null;
            foreach (TemplateReceipt template in assignedTemplates)
                switch (template.Type)
                {
                    case EReceiptTemplateType.Common:
                        device.Template = template.Guid;
                        break;
                    case EReceiptTemplateType.NotFiscal:
                        device.TemplateNotFiscal = template.Guid;
                        break;
                    case EReceiptTemplateType.PreReceipt:
                        device.TemplatePrecheque = template.Guid;
                        break;
                    case EReceiptTemplateType.Service:
                        device.TemplateService = template.Guid;
                        break;
                    case EReceiptTemplateType.Fixation:
                        device.TemplateFixation = template.Guid;
                        break;
                    case EReceiptTemplateType.GoodReceipt:
                        device.TemplateGoodReceipt = template.Guid;
                        break;
                }

            // Only the ATOLDTO10 and NEVA models get model-specific settings saved; every other
            // model skips this step.
            switch ((EModelDevice)kcbTypeDevice.SelectedValue)
            {
                case EModelDevice.ATOLDTO10:
                    ATOLDTO10.SaveSettings(device);
                    break;
                case EModelDevice.NEVA:
                    NEVA.SaveSettings(device);
                    break;
            }


            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Fills the controls from device. cbPrintType is set last because assigning
        /// chbNotFiscalPrint.Checked can raise its CheckedChanged handler, which forces the print
        /// type to 0 or 1; the final line restores the saved value.
        /// </summary>
        private void FDevicesEdit_Load(object sender, EventArgs e)
        {
            CreateMenuTemplateScripts();
            kcbTypeDevice.SelectedValue = device.Driver;
            ktbDisplayName.Text = device.Name;
            ktbSerialNumber.Text = device.SerialNumber;
            chbNotFiscalPrint.Checked = device.IsNotFiscalPrint;
            cbTaxSystem.SelectedValue = device.TaxSystem;
            // The printer name combo shows the address value held by connectionUi.
            cbPrinterName.Text = connectionUi.IPPort;
            knudPriority.Value = device.Priority;
            nudDepartmentPOS.Value = device.DepartmentPOS;
            tbUserName.Text = device.CashierName;
            tbUniqueCode.Text = device.CashierInn;
            bshgIsUnloadDriver.Checked = device.IsUnloadDriver ? ButtonCheckState.Checked : ButtonCheckState.Unchecked;
            chbElectronicReceipt.Checked = device.IsElectronicReceipt;
            cbAskPrint.SelectedValue = device.AskPrint;
            tbPosTerminalID.Text = device.PosTerminalID;
            cbVersionFFD.Text = device.VersionFFD;
            cbWidthPaper.Text = device.WidthPaper.ToString();
            nudLeftMargin.Value = device.LeftMargin;
            nudRightMargin.Value = device.RightMargin;
            cbLinkedDevice.SelectedValue = device.LinkedGUID;
            cbCodePage.SelectedValue = device.CodePage;
            cbPayType.SelectedValue = device.PayType;
            chbIsPrintReports.Checked = device.IsPrintReport;
            chbIsCut.Checked = device.IsCut;
            // The Tag is reset to 0 and only replaced when the ID is found in
            // TeltaRexData.Organizations. For example, a device with OrganizationID 7 and no
            // organization 7 in memory is saved back with 0.
            ktbOrganization.Tag = 0;
            if (device.OrganizationID != 0)
            {
                var org = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == device.OrganizationID);
                if (org != null)
                {
                    ktbOrganization.Text = org.DisplayName;
                    ktbOrganization.Tag = org.ID;
                }
            }

            // A saved "0" disables the tree and ticks the all-groups box; any other value,
            // including empty, leaves the tree editable.
            if (printGroups == "0")
            {
                tvGoodsGroups.Enabled = false;
                chbAllPrintGroups.Checked = true;
            }
            else
            {
                tvGoodsGroups.Enabled = true;
                chbAllPrintGroups.Checked = false;
            }
            DictionaryGroups.GetAll(out List<DictionaryGroups> goodsGroups, 0, false);
            // The tree is filled after printGroups is known, because FillTreeView reads it to
            // decide each node's initial check.
            FillTreeView(tvGoodsGroups, goodsGroups);
            LoadDeviceOptions_v2();
            cbPrintType.SelectedIndex = device.PrintType;
        }

        /// <summary>
        /// Asks for a name, writes an empty template file named after it, then opens the editor. If
        /// the editor is cancelled, the file stays on disk but the template is not added to
        /// bsTemplates.
        /// </summary>
        private void btnNewTemplate_Click(object sender, EventArgs e)
        {
            string templateName = string.Empty;
            using (FChangeText f = new FChangeText(templateName, true, "Новый шаблон", "Название"))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;

                templateName = f.CurrentText;
            }

            if(string.IsNullOrWhiteSpace(templateName))
            {
                AppLogs.MessageLog(Resources.Lang.ИмяШаблонаЧекаОбязательноДляУказания, ELogStatus.Critical);
                return;
            }

            TemplateReceipt template = new TemplateReceipt
            {
                Name = templateName,
                Guid = Guid.NewGuid().ToString(),
                Header = new List<TemplateRow>(),
                Detail = new List<TemplateRow>(),
                Footer = new List<TemplateRow>()
            };
            string jsonStr = JsonConvert.SerializeObject(template, Formatting.Indented);
            // The file name is the template name plus ".json". File.WriteAllText replaces any
            // existing file with the same name.
            File.WriteAllText(Paths.GetPathTemplateReceipt + templateName + ".json", jsonStr);

            // Partner, object and organization data are loaded only while isLoadData is false,
            // then the flag is set so later templates skip the loading.
            if (!isLoadData)
            {
                Partner_v3.GetAll();
                Object_v3.GetObjects();
                Organization_v3.GetOrganizations();
                isLoadData = true;
            }

            using (FReceiptTemplateEdit f = new FReceiptTemplateEdit(GetPrinterDevice(), template))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;

                // After the editor returns OK, the same template object is serialized again and
                // overwrites the file written above.
                jsonStr = JsonConvert.SerializeObject(template, Formatting.Indented);
                File.WriteAllText(Paths.GetPathTemplateReceipt + templateName + ".json", jsonStr);

                bsTemplates.Add(template);
            }
        }

        /// <summary>
        /// Loads templates from disk only while bsTemplates is empty, so repeated calls do not
        /// duplicate rows.
        /// </summary>
        void LoadTemplates()
        {
            try
            {
                if (bsTemplates.Count > 0)
                    return;

                // Files whose content does not deserialize to a TemplateReceipt fail the type
                // pattern and are skipped.
                foreach (var file in Directory.GetFiles(Paths.GetPathTemplateReceipt))
                    if (Serializing_v2.ToDeSerializeJson<TemplateReceipt>(File.ReadAllText(file)) is TemplateReceipt template)
                        bsTemplates.Add(template);

            }
            catch (Exception ex)
            {
                // Any exception, such as a missing directory or a read error, is logged and ends
                // the loop, keeping the templates added so far.
                AppLogs.MessageLog(ex, "Method [FDevicesEdit_v3.LoadTemplates]");
            }
        }

        private void dgvTemplates_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Builds a cash-in request with an empty object and organization. The cashier name and
        /// code fall back to the active user when the fields are blank.
        /// </summary>
        private void btnMoneyIn_Click(object sender, EventArgs e)
        {
            DataTemplate param = new DataTemplate
            {
                opData = new OperationData(),
                User = string.IsNullOrWhiteSpace(tbUserName.Text) ? CurrentSettings_v2.ActiveUser.PrintName : tbUserName.Text,
                UserUCode = string.IsNullOrWhiteSpace(tbUniqueCode.Text) ? CurrentSettings_v2.ActiveUser.UniqueCode : tbUniqueCode.Text
            };
            param.opData.Object = new Object_v3();
            param.opData.Organization = new Organization_v3();

            // Text that does not parse as a decimal in the current culture ends the method without
            // a message.
            if (!decimal.TryParse(ktbSumMoneyInOut.Text, out decimal summ))
            {
                return;
            }

            param.SumMoneyInOut = summ;

            if (summ == 0)
            {
                AppLogs.ShowInfo(Resources.Lang.НеВозможноСделатьВнесениеНулевойСуммы);
                return;
            }

            PrinterDevice device = GetPrinterDevice();
            // The local receipt record is created only when the device call reports success.
            if (!PrinterService.MoneyInOut(device, param))
            {
                return;
            }
            new Receipt(summ, device.Name).MoneyIn();
        }

        /// <summary>
        /// Same flow as cash-in, but the device receives the negated sum while the Receipt gets the
        /// positive one. For example, typing 200 sends -200 to MoneyInOut and records 200 through
        /// MoneyOut.
        /// </summary>
        private void btnMoneyOut_Click(object sender, EventArgs e)
        {
            DataTemplate param = new DataTemplate
            {
                opData = new OperationData(),
                User = string.IsNullOrWhiteSpace(tbUserName.Text) ? CurrentSettings_v2.ActiveUser.PrintName : tbUserName.Text,
                UserUCode = string.IsNullOrWhiteSpace(tbUniqueCode.Text) ? CurrentSettings_v2.ActiveUser.UniqueCode : tbUniqueCode.Text
            };

            param.opData.Object = new Object_v3();
            param.opData.Organization = new Organization_v3();

            if (!decimal.TryParse(ktbSumMoneyInOut.Text, out decimal summ))
            {
                return;
            }

            param.SumMoneyInOut = -summ;

            if (summ == 0)
            {
                AppLogs.ShowInfo(Resources.Lang.НеВозможноСделатьВнесениеНулевойСуммы);
                return;
            }

            PrinterDevice device = GetPrinterDevice();
            if (!PrinterService.MoneyInOut(device, param))
            {
                return;
            }
            new Receipt(summ, device.Name).MoneyOut();
        }

        /// <summary>
        /// Walks the subtree depth-first and appends the Tag of every checked descendant. Children
        /// of unchecked nodes are still visited, so root 1 checked, child 5 unchecked and
        /// grandchild 9 checked gives "1,9".
        /// </summary>
        private void PrintRecursive(TreeNode treeNode)
        {
            foreach (TreeNode item in treeNode.Nodes)
            {
                if (item.Checked == true)
                    printGroups = string.IsNullOrWhiteSpace(printGroups) ? item.Tag.ToString() : $"{printGroups},{item.Tag}";

                PrintRecursive(item);
            }
        }

        /// <summary>
        /// Clears printGroups first, so the result reflects only the current checks. When nothing
        /// is checked, an empty string is stored.
        /// </summary>
        private void CallRecursive(TreeView treeView)
        {
            TreeNodeCollection nodes = treeView.Nodes;
            printGroups = string.Empty;
            foreach (TreeNode n in nodes)
            {
                if (n.Checked)
                    printGroups = string.IsNullOrWhiteSpace(printGroups) ? n.Tag.ToString() : $"{printGroups},{n.Tag}";

                PrintRecursive(n);
            }
        }

        /// <summary>
        /// fillingGroups stays true during the fill so AfterCheck skips the font refresh for each
        /// node.
        /// </summary>
        private void FillTreeView(TreeView treeView, List<DictionaryGroups> goodsGroups)
        {
            fillingGroups = true;
            treeView.Nodes.Clear();

            // Top-level groups are those with ParentID 0; FillNode attaches their descendants
            // recursively.
            foreach (DictionaryGroups группа in goodsGroups.Where(g => g.ParentID == 0).ToList())
            {
                TreeNode treeNode = new TreeNode(группа.Name)
                {
                    Tag = группа.ID
                };

                // An empty list checks every node. Otherwise IDs are compared as whole strings, so
                // "3,12" checks groups 3 and 12 but not 1 or 2.
                if (string.IsNullOrWhiteSpace(printGroups))
                {
                    treeNode.Checked = true;
                }
                else
                {
                    string[] pg = printGroups.Split(',');
                    foreach (var item in pg)
                    {
                        if (item == treeNode.Tag.ToString())
                        {
                            treeNode.Checked = true;
                        }
                    }
                }

                treeView.Nodes.Add(treeNode);
                FillNode(treeNode, goodsGroups);
            }

            fillingGroups = false;
        }

        /// <summary>
        /// Finds children by parsing the parent's Tag back to an int and scanning the full group
        /// list. Each node is checked by the same rule as the top level.
        /// </summary>
        private void FillNode(TreeNode parentNode, List<DictionaryGroups> goodsGroups)
        {
            foreach (DictionaryGroups группа in goodsGroups.Where(g => g.ParentID == int.Parse(parentNode.Tag.ToString())).ToList())
            {
                TreeNode treeNode = new TreeNode(группа.Name)
                {
                    Tag = группа.ID
                };

                if (string.IsNullOrWhiteSpace(printGroups))
                {
                    treeNode.Checked = true;
                }
                else
                {
                    string[] pg = printGroups.Split(',');
                    foreach (var item in pg)
                    {
                        if (item == treeNode.Tag.ToString())
                        {
                            treeNode.Checked = true;
                        }
                    }
                }

                parentNode.Nodes.Add(treeNode);
                FillNode(treeNode, goodsGroups);
            }
        }

        /// <summary>
        /// Both '.' and ',' become the first character of the configured separator. A second
        /// separator is rejected because the text already contains one.
        /// </summary>
        private void tbSumMoneyInOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = CurrentSettings_v2.Separator[0];
                e.Handled = ((KryptonTextBox)sender).Text.Contains(e.KeyChar);
                return;
            }
            else
                e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        private void chbAllPrintGroups_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the tree keeps its checks; they are simply ignored while "all groups" is
            // ticked.
            tvGoodsGroups.Enabled = !((CheckBox)sender).Checked;
        }

        private void btnOpenDriwer_Click(object sender, EventArgs e)
        {
            PrinterService.OpenDrawer(GetPrinterDevice());
        }

        /// <summary>
        /// Adds nine top-level items in a fixed order, then hangs each macro under the item whose
        /// index equals its group number. That order must therefore match the GroupMacros
        /// numbering.
        /// </summary>
        void CreateMenuTemplateScripts()
        {
            cmsTemplate.Items.Add(Lang.Специальные);
            cmsTemplate.Items.Add(Lang.Partner);
            cmsTemplate.Items.Add(Lang.User);
            cmsTemplate.Items.Add(Lang.Organization);
            cmsTemplate.Items.Add(Lang.Goods);
            cmsTemplate.Items.Add(Lang.ИтогиОплаты);
            cmsTemplate.Items.Add(Lang.Дизайн);
            cmsTemplate.Items.Add(Lang.Разное);
            cmsTemplate.Items.Add(Lang.Стол);
            List<(int group, string macros, string description)> macrosList = Scripts.GetMacros();

            foreach ((int group, string macros, string description) in macrosList)
            {
                // Macros in the clicheLayout group are left out of the menu.
                if (group != (int)GroupMacros.clicheLayout)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem();
                    tsmi.Click += Tsmi_Click;
                    tsmi.Tag = macros;
                    // A blank description falls back to showing the macro text itself.
                    tsmi.Text = string.IsNullOrWhiteSpace(description) ? macros : description;
                    ((ToolStripMenuItem)cmsTemplate.Items[group]).DropDownItems.Add(tsmi);
                }
            }
        }

        /// <summary>
        /// Inserts the macro stored in the clicked item's Tag at the caret of the text box that
        /// opened the menu; that source control must be a TextBox for the cast to succeed.
        /// </summary>
        private void Tsmi_Click(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)cmsTemplate.SourceControl;
            tb.Text = tb.Text.Insert(tb.SelectionStart, ((ToolStripMenuItem)sender).Tag.ToString());
        }

        private void tvGoodsGroups_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Returns during font updates and saved-check restores, whose own Checked changes must
            // not cascade to the children.
            if (applyingGroupFont)
                return;

            // Если родитель отмечен — все дети отмечены, иначе — все дети сняты.
            foreach (TreeNode child in e.Node.Nodes)
                child.Checked = e.Node.Checked;

            if (!fillingGroups)
                ApplyGroupFonts(tvGoodsGroups);
        }

        /// <summary>
        /// Re-applies the saved checks from printGroups, node by node, unless all groups are
        /// selected, and then updates the header fonts once.
        /// </summary>
        void ShowSavedGroupChecks()
        {
            if (!tvGoodsGroups.IsHandleCreated)
                tvGoodsGroups.CreateControl();

            if (!chbAllPrintGroups.Checked && printGroups != "0")
            {
                // Both flags are raised so each node keeps its own saved state instead of
                // inheriting its parent's; finally lowers them even if an exception occurs.
                applyingGroupFont = true;
                fillingGroups = true;
                try
                {
                    SetSavedChecks(tvGoodsGroups.Nodes);
                }
                finally
                {
                    applyingGroupFont = false;
                    fillingGroups = false;
                }
            }

            ApplyGroupFonts(tvGoodsGroups);
        }

        void SetSavedChecks(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                bool isChecked = IsGroupSelected(node.Tag);
                // Checked is assigned only when it differs, which avoids raising needless
                // AfterCheck events.
                if (node.Checked != isChecked)
                    node.Checked = isChecked;

                SetSavedChecks(node.Nodes);
            }
        }

        /// <summary>
        /// An empty list counts as every group selected. A null tag yields a null string, which
        /// matches no item produced by Split.
        /// </summary>
        bool IsGroupSelected(object tag)
        {
            if (string.IsNullOrWhiteSpace(printGroups))
                return true;

            string tagText = tag?.ToString();
            foreach (string item in printGroups.Split(','))
                if (item == tagText)
                    return true;

            return false;
        }

        // Жирный шрифт у заголовка, если внутри отмечен хоть один элемент.
        // Перерисовка чекбокса делается двумя сменами Checked.
        void ApplyGroupFonts(TreeView treeView)
        {
            // The flag keeps AfterCheck from cascading while ApplyGroupFont toggles Checked on
            // each node.
            applyingGroupFont = true;
            try
            {
                var nodes = new List<TreeNode>();
                var checks = new Dictionary<TreeNode, bool>();
                // Check states are captured before any node is touched, so the temporary toggles
                // below cannot affect HasCheckedDescendant.
                CollectGroupChecks(treeView.Nodes, nodes, checks);

                EnsureGroupBoldFont();
                foreach (TreeNode node in nodes)
                    ApplyGroupFont(node, checks);
            }
            finally
            {
                applyingGroupFont = false;
            }
        }

        void ApplyGroupFont(TreeNode node, Dictionary<TreeNode, bool> checks)
        {
            // The target check comes from the snapshot. The font is bold only when some descendant
            // at any depth is checked.
            bool targetChecked = checks[node];
            Font targetFont = HasCheckedDescendant(node, checks) ? groupNodeBoldFont : null;
            // Compares font instances by reference, which works because every bold node shares the
            // single cached groupNodeBoldFont.
            bool fontChanged = !ReferenceEquals(node.NodeFont, targetFont);

            if (fontChanged)
                node.NodeFont = targetFont;

            // Nodes whose font and check state are already correct are left alone. The two
            // assignments below end on the snapshot value.
            if (!fontChanged && node.Checked == targetChecked)
                return;

            node.Checked = !targetChecked;
            node.Checked = targetChecked;
        }

        /// <summary>
        /// Records every node in pre-order along with its current Checked value.
        /// </summary>
        static void CollectGroupChecks(TreeNodeCollection nodes, List<TreeNode> list, Dictionary<TreeNode, bool> checks)
        {
            foreach (TreeNode node in nodes)
            {
                list.Add(node);
                checks[node] = node.Checked;
                CollectGroupChecks(node.Nodes, list, checks);
            }
        }

        /// <summary>
        /// Returns true as soon as any child, or any deeper node, is checked in the snapshot; a
        /// leaf returns false.
        /// </summary>
        static bool HasCheckedDescendant(TreeNode node, Dictionary<TreeNode, bool> checks)
        {
            foreach (TreeNode child in node.Nodes)
                if (checks[child] || HasCheckedDescendant(child, checks))
                    return true;

            return false;
        }

        static void ClearGroupFonts(TreeView treeView)
        {
            foreach (TreeNode node in treeView.Nodes)
                ClearGroupFont(node);
        }

        /// <summary>
        /// Setting NodeFont to null makes the node use the TreeView's own font again, down the
        /// whole subtree.
        /// </summary>
        static void ClearGroupFont(TreeNode node)
        {
            node.NodeFont = null;
            foreach (TreeNode child in node.Nodes)
                ClearGroupFont(child);
        }

        // Создаём жирный шрифт под размер treeView.
        void EnsureGroupBoldFont()
        {
            // The bold font is created once and reused.
            if (groupNodeBoldFont != null)
                return;

            Font basefont = tvGoodsGroups.Font;
            float size = basefont.SizeInPoints;
            // A zero, NaN or infinite size falls back to 9 points so the Font constructor gets a
            // usable value.
            if (size <= 0 || float.IsNaN(size) || float.IsInfinity(size))
                size = 9f;

            groupNodeBoldFont = new Font(basefont.FontFamily, size, FontStyle.Bold, GraphicsUnit.Point);
        }

        private void tsmiChecked_Click(object sender, EventArgs e)
        {
            // The item named tsmiCheckedAllGroups checks every top-level node; any other item
            // unchecks them. Descendants follow through AfterCheck.
            foreach (TreeNode node in tvGoodsGroups.Nodes)
                node.Checked = ((ToolStripMenuItem)sender).Name == "tsmiCheckedAllGroups";
        }

        private void tbUniqueCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key codes 22, 3 and 24 are Ctrl+V, Ctrl+C and Ctrl+X; they pass through so the
            // clipboard still works.
            if (e.KeyChar == 22 || e.KeyChar == 3 || e.KeyChar == 24)
            {
                e.Handled = false;
                return;
            }

            // Codes 48 to 57 are the digits 0 to 9; these are allowed.
            if (e.KeyChar > 47 && e.KeyChar < 58)
                return;

            // Backspace (code 8) is allowed; every other key is swallowed.
            if (e.KeyChar != 8)
                e.Handled = true;
        }

        private void chbNotFiscalPrint_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the print type is forced to index 1 and locked. When unchecked, it
            // resets to index 0 and becomes editable again.
            if (((CheckBox)sender).Checked)
            {
                cbPrintType.SelectedIndex = 1;
                cbPrintType.Enabled = false;
            }
            else
            {
                cbPrintType.SelectedIndex = 0;
                cbPrintType.Enabled = true;
            }
        }
    }
}
