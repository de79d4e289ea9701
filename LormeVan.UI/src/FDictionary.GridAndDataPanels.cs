/*
 * Sets up the dictionary form's main grid and fills the detail panels for the selected record,
 * applies permission flags to menus and buttons, handles keyboard and right-click input, and
 * builds a breadcrumb trail from the group tree. When bsDictionary changes position, CheckButtons
 * and LoadData run, and LoadData loads the image, quantities, prices and properties in that order.
 * Each loader casts bsDictionary.Current to Good_v3 only after checking that TypeData is Goods.
 * The settings HideGoodPriceIn and HideRealQuantity are read both when the grid columns are built
 * and when the panels load, so the same data stays hidden in the grid and in the panels.
 * pbPreview.Tag stores the ID of the record whose picture is shown, which lets an unchanged
 * selection skip reloading it.
 */
using DataGridViewAutoFilter;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;
using System;
using System.Data;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using System.Drawing;
using SortOrder = System.Windows.Forms.SortOrder;
using LormeVan.Database;
using Krypton.Toolkit;
using Krypton.Navigator;

namespace LormeVan.UI
{
    public partial class FDictionary : TeltaRexForm
    {
        /// <summary>
        /// Sets a header, display order, width and visibility for each column of dgwDictionary,
        /// then builds the column-visibility context menu from the columns that end with break and
        /// styles the grid borders.
        /// </summary>
        private void PreparingGrid()
        {
            // The Equipment and BeerTaps dictionaries skip this method entirely, so they keep
            // their headers as generated, get no column menu entries and get no border styling.
            if (TypeData == (int)ECodeDataType.Equipment || TypeData == (int)ECodeDataType.BeerTaps) return;
            foreach (DataGridViewColumn column in dgwDictionary.Columns)
            {
                // Gives every column a translated header from its own name first; the cases below
                // may then replace it with a Lang resource or a literal.
                column.HeaderText = Resources.Translate_v2.Get(column.Name);
                // A case that ends with continue skips the two menu lines at the bottom of the
                // loop, so that column never gets an entry in cmsVisibleColumnDataGridView. A case
                // that ends with break gets an entry.
                switch (column.Name)
                {
                    // The checkbox column is the only column left editable. It is shown only when
                    // isCheckBoxColumn is set and never gets a menu entry, so users cannot toggle
                    // it there.
                    case "IsChecked":
                        column.HeaderText = "#";
                        column.DisplayIndex = 0;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        column.Visible = isCheckBoxColumn;
                        column.ReadOnly = false;
                        continue;
                    case "ID":
                        column.DisplayIndex = 0;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        column.Visible = false;
                        break;
                    case "Code":
                        column.HeaderText = Lang.Code;
                        column.DisplayIndex = 1;
                        column.Width = 60;
                        break;
                    case "CodeNumber":
                        column.HeaderText = "Код🔢";
                        column.ToolTipText = "Только цифровое значение кода";
                        column.DisplayIndex = 2;
                        column.Width = 60;
                        column.Visible = false;
                        break;
                    case "DisplayName":
                        column.HeaderText = Lang.DisplayName;
                        column.DisplayIndex = 3;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        break;
                    case "PrintName":
                        column.HeaderText = Lang.PrintName;
                        column.DisplayIndex = 4;
                        column.Visible = false;
                        break;
                    case "Article":
                        column.HeaderText = Lang.Артикул;
                        column.DisplayIndex = 5;
                        column.Visible = false;
                        column.Width = 60;
                        break;
                    case "CodeWeight":
                        column.HeaderText = "Код⚖️";
                        column.ToolTipText = "Весовой код";
                        column.DisplayIndex = 7;
                        column.Visible = false;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        break;
                    case "MeasureMain":
                        column.HeaderText = Lang.ЕдИзм;
                        column.DisplayIndex = 8;
                        column.Visible = true;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        break;
                    case "MeasureAdv":
                        column.HeaderText = Lang.ДопЕдИзм;
                        column.DisplayIndex = 9;
                        column.Visible = false;
                        break;
                    case "Ratio":
                        column.HeaderText = Lang.Коэффициент;
                        column.DisplayIndex = 10;
                        column.Visible = false;
                        break;
                    case "Margin":
                        column.HeaderText = Lang.Margin;
                        column.DisplayIndex = 11;
                        column.Visible = false;
                        // N2 shows two decimals with group separators in the current culture; for
                        // example, 1234.5 displays as 1,234.50 under en-US. A null NullValue
                        // leaves empty cells blank instead of showing a placeholder.
                        column.DefaultCellStyle.Format = "N2";
                        column.DefaultCellStyle.NullValue = null;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        break;
                    case "PriceIn":
                        column.HeaderText = Lang.ПриходнаяЦена;
                        column.DisplayIndex = 12;
                        column.DefaultCellStyle.Format = "N2";
                        column.DefaultCellStyle.NullValue = null;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The same HideGoodPriceIn flag also makes LoadPrices drop price group 1.
                        // When it is set, this column is hidden and gets no menu entry, so users
                        // cannot show it again.
                        bool hideGoodPriceIn = Configuration_v2.GetBool("HideGoodPriceIn");
                        column.Visible = !hideGoodPriceIn;
                        if (hideGoodPriceIn) continue;
                        break;
                    case "PriceOut":
                        column.HeaderText = Lang.ПродажнаяЦена;
                        column.DisplayIndex = 13;
                        column.DefaultCellStyle.Format = "N2";
                        column.DefaultCellStyle.NullValue = null;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                    case "Quantity":
                        column.HeaderText = Lang.Количество;
                        column.DisplayIndex = 14;
                        // Quantities show three decimals; for example, 2.5 displays as 2.500.
                        column.DefaultCellStyle.Format = "N3";
                        column.DefaultCellStyle.NullValue = null;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // When HideRealQuantity is set, the column is hidden and gets no menu
                        // entry. LoadQuantities checks the same flag and collapses the quantity
                        // panel.
                        bool hideRealQuantity = Configuration_v2.GetBool("HideRealQuantity");
                        column.Visible = !hideRealQuantity;
                        if (hideRealQuantity) continue;
                        break;
                    // These goods fields are internal data. They are hidden and left out of the
                    // column menu, so users can never show them.
                    case "ImageData":
                    case "RecipeInfo":
                    case "MenuGroupID":
                    case "MinQuantity":
                    case "IsImage":
                    case "RecipeID":
                    case "Property":
                    case "IsWeight":
                    case "VAT":
                    case "IsMeasureWeight":
                    case "MinQuantities":
                        column.Visible = false;
                        continue;
                    // Role, password and raw card number columns are hidden and kept out of the
                    // menu. Only the CardNumberDecrypt column below is shown to the user.
                    case "Role":
                    case "CardNumber":
                    case "RoleID":
                    case "Password":
                    case "PasswordDecrypt":
                        column.Visible = false;
                        continue;
                    case "CardNumberDecrypt":
                        column.HeaderText = Lang.НомерКарты;
                        break;
                    case "Object":
                        column.HeaderText = Lang.Object;
                        break;
                    case "IsService":
                    case "Blacklisted":
                    case "Prepayments":
                    case "Bonuses":
                    case "IsUsed":
                    case "IsDefaultClient":
                    case "BonusesToChange":
                    case "BonusesAfter":
                    case "PrepaymentsToChange":
                        column.Visible = false;
                        continue;
                    case "IdentityNumber":
                        column.HeaderText = Lang.ИНН;
                        column.DisplayIndex = 5;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        break;
                    case "TaxNumber":
                        column.HeaderText = Lang.КПП;
                        column.DisplayIndex = 6;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        break;
                    case "PriceGroupName":
                        column.HeaderText = Lang.ЦеноваяГруппа;
                        column.DisplayIndex = 7;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        break;
                    // An unknown column is hidden but still reaches the menu code through break,
                    // so users can switch it on themselves.
                    default:
                        column.Visible = false;
                        break;
                }

                // The menu item is named after the column so that the next line, and any handler,
                // can find it by column name. Its text then becomes the final header chosen above.
                cmsVisibleColumnDataGridView.Items.Add(column.Name).Name = column.Name;
                cmsVisibleColumnDataGridView.Items[column.Name].Text = column.HeaderText;
            }

            // An item with the text "-" becomes a separator that sets the width option apart from
            // the column entries.
            cmsVisibleColumnDataGridView.Items.Add("-");
            // The automatic-width item starts checked.
            cmsVisibleColumnDataGridView.Items.Add("colChangeWidth").Name = "colChangeWidth";
            cmsVisibleColumnDataGridView.Items["colChangeWidth"].Text = "Автоматическая ширина колонок";
            ((ToolStripMenuItem)cmsVisibleColumnDataGridView.Items["colChangeWidth"]).Checked = true;

            // Headers get only a bottom line, and body cells get bottom and right lines, which
            // gives a grid with no top or left edges.
            dgwDictionary.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgwDictionary.AdvancedColumnHeadersBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            dgwDictionary.AdvancedColumnHeadersBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
            dgwDictionary.AdvancedColumnHeadersBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            dgwDictionary.AdvancedColumnHeadersBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;

            dgwDictionary.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            dgwDictionary.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
            dgwDictionary.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            dgwDictionary.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
            // The prices, quantities and properties grids exist only for goods, so they are styled
            // only in that case.
            if (TypeData == (int)ECodeDataType.Goods)
            {
                dgwPrices.AdvancedColumnHeadersBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                dgwPrices.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                dgwPrices.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                dgwPrices.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                dgwPrices.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;

                dgwQuantities.AdvancedColumnHeadersBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                dgwQuantities.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                dgwQuantities.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                dgwQuantities.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                dgwQuantities.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;

                dgvProperties.AdvancedColumnHeadersBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                dgvProperties.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                dgvProperties.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                dgvProperties.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                dgvProperties.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
            }
        }

        /// <summary>
        /// Shows a preview picture of the current goods record in pbPreview and hides the image
        /// panel for any other dictionary type.
        /// </summary>
        private void GetGoodImage()
        {
            if (TypeData != (int)ECodeDataType.Goods)
            {
                khgImage.Visible = false;
                return;
            }
            // Disposes the previous picture and clears Tag first, so an old image is released even
            // when the method returns early below.
            if (pbPreview.Image != null)
            {
                pbPreview.Image.Dispose();
                pbPreview.Image = null;
                pbPreview.Tag = null;
            }

            // The old picture is disposed before this check, so collapsing either panel still
            // frees it. Tag is cleared together with it.
            if (khgDataInfo.Collapsed || khgImage.Collapsed) return;

            // The cast is safe to reach only because the TypeData check above returned for every
            // type except Goods.
            Good_v3 row = (Good_v3)bsDictionary.Current;

            if (row == null)
            {
                pbPreview.Tag = null;
                pbPreview.Image = null;
                return;
            }

            // Tag holds the ID of the record last shown. Because a shown picture clears it above,
            // it survives only when nothing was displayed. Convert.ToInt32 turns a null Tag into
            // 0, so a record with ID 0 matches a cleared Tag and loads nothing.
            if (row.ID == Convert.ToInt32(pbPreview.Tag)) return;
            pbPreview.Tag = row.ID;

            // Loads an image when the record says it has one or when an image directory is
            // configured; only when both are missing does the preview stay empty.
            if (!row.IsImage && string.IsNullOrWhiteSpace(CurrentSettings_v2.ToSetting("PathDirectoryImages")))
            {
                pbPreview.Image = null;
            }
            else
            {
                pbPreview.Image = (Image)row.GetImage();
            }
        }

        /// <summary>
        /// Runs on every selection change in the list: it refreshes the button states first, then
        /// reloads the detail panels for the new record.
        /// </summary>
        private void BsDictionary_PositionChanged(object sender, EventArgs e)
        {
            CheckButtons();
            LoadData();
        }

        /// <summary>
        /// Refreshes all detail panels for the current record. A collapsed info panel skips all
        /// four loaders, so nothing is queried while the details are hidden.
        /// </summary>
        private void LoadData()
        {
            if (khgDataInfo.Collapsed) return;

            GetGoodImage();
            LoadQuantities();
            LoadPrices();
            LoadProperties();
        }

        /// <summary>
        /// Fills dgvProperties with the current good's properties that have a value and are not
        /// marked special. For any other dictionary type it removes the whole info column from the
        /// layout.
        /// </summary>
        private void LoadProperties()
        {
            if (TypeData != (int)ECodeDataType.Goods)
            {
                khgDataInfo.Visible = false;
                // Setting the second column of tlpMain to width 0 lets the list take the space the
                // detail panel used to occupy.
                tlpMain.ColumnStyles[1].Width = 0;
                return;
            }

            if (khgDataInfo.Collapsed || khgProperties.Collapsed) return;

            var good = (Good_v3)bsDictionary.Current;
            dgvProperties.Visible = (good != null);

            if (good == null) return;

            // Rebuilds good.Properties from the shared TeltaRexData.GoodProperties list, filtered
            // to this good's ID, on every call. This overwrites anything already held on the
            // record.
            good.Properties = Serializing_v2.GetDeepClone(TeltaRexData.GoodProperties.Where(g => g.GoodID == good.ID).ToList());

            BindingSource bindingSource = new BindingSource();
            // Properties with a blank value or with IsSpecial set are kept on the record but left
            // out of the grid.
            bindingSource.DataSource = good.Properties.Where(p => !string.IsNullOrWhiteSpace(p.Value) && !p.IsSpecial).ToList();

            // Turning off generated columns keeps only the columns defined on dgvProperties in the
            // designer. The same is done for the prices, quantities and attributes grids.
            dgvProperties.AutoGenerateColumns = false;
            dgvProperties.DataSource = bindingSource;
        }

        /// <summary>
        /// Binds dgwPrices to the current good's prices that have AttributeID 0 and belong to a
        /// price group whose IsStatus is true.
        /// </summary>
        private void LoadPrices()
        {
            if (TypeData != (int)ECodeDataType.Goods)
            {
                kgbPrices.Visible = false;
                return;
            }

            var good = (Good_v3)bsDictionary.Current;
            kgbPrices.Visible = (good != null);

            if (good == null) return;

            BindingSource bindingSourcePrices = new BindingSource();
            // Matches the hidden PriceIn grid column: while HideGoodPriceIn is set, price group 1
            // is left out of the list as well.
            if (Configuration_v2.GetBool("HideGoodPriceIn"))
            {
                bindingSourcePrices.DataSource = TeltaRexData.Prices.Where(p => p.GoodID == good.ID && p.AttributeID == 0 && p.PriceGroupID != 1 && p.PriceGroup.IsStatus).ToList();
            }
            else
            {
                bindingSourcePrices.DataSource = TeltaRexData.Prices.Where(p => p.GoodID == good.ID && p.AttributeID == 0 && p.PriceGroup.IsStatus).ToList();
            }

            // Gives the prices row a quarter of tlpDataRight's height each time prices load.
            tlpDataRight.RowStyles[1].SizeType = SizeType.Percent;
            tlpDataRight.RowStyles[1].Height = 25F;

            dgwPrices.AutoGenerateColumns = false;
            dgwPrices.DataSource = bindingSourcePrices;
        }

        /// <summary>
        /// Shows stock for the current good. Goods with attributes get a per-attribute list for the
        /// store chosen in kcbObject; other goods get one row per store. An empty result collapses
        /// the panel.
        /// </summary>
        private void LoadQuantities()
        {
            try
            {
                // Hiding quantities by setting removes both the group and the hide-empty checkbox.
                // It also shrinks row 0 to zero height so the prices row moves up.
                if (TypeData != (int)ECodeDataType.Goods || Configuration_v2.GetBool("HideRealQuantity"))
                {
                    kgbQuantity.Visible = false;
                    chbHideNotQuantity.Visible = false;

                    tlpDataRight.RowStyles[0].SizeType = SizeType.Absolute;
                    tlpDataRight.RowStyles[0].Height = 0;
                    return;
                }

                var good = (Good_v3)bsDictionary.Current;
                kgbQuantity.Visible = (good != null);

                if (good == null) return;

                // Clears the attribute grid and hides its page before the type check. If no
                // attribute rows turn up, the page stays hidden and no stale rows from the
                // previous good remain.
                dgwAttributes.DataSource = null;

                kpAttributes.Visible = false;
                // The navigator is set to mode 18 here and switched to mode 0 only once attribute
                // rows are found below.
                knQuantity.NavigatorMode = (NavigatorMode)18;

                if (good.TypeID == (int)EGoodType.GoodWithAttributes)
                {
                    // Reads the store from kcbObject. If SelectedValue is null the cast throws,
                    // and the catch below logs the exception.
                    var store = (int)kcbObject.SelectedValue;
                    var bsGoodStore = new BindingSource();

                    // Attribute stock rows are sorted by ascending quantity.
                    bsGoodStore.DataSource = GoodStore.GetWithAttributes(good.ID, store).OrderBy(o => o.Quantity).ToList();
                    // No attribute stock in this store collapses row 0 and returns with the
                    // attributes page still hidden.
                    if (bsGoodStore.Count == 0)
                    {
                        tlpDataRight.RowStyles[0].SizeType = SizeType.Absolute;
                        tlpDataRight.RowStyles[0].Height = 0;
                        return;
                    }

                    knQuantity.NavigatorMode = (NavigatorMode)0;

                    kpAttributes.Visible = true;
                    knQuantity.SelectedPage = kpAttributes;

                    tlpDataRight.RowStyles[0].SizeType = SizeType.Percent;
                    tlpDataRight.RowStyles[0].Height = 25F;

                    dgwAttributes.AutoGenerateColumns = false;
                    dgwAttributes.DataSource = bsGoodStore;
                }
                else
                {
                    var bsGoodStore = new BindingSource();
                    // Per-store stock for a plain good is sorted by the store's display name.
                    bsGoodStore.DataSource = GoodStore.Get(good.ID).OrderBy(o => o.Object.DisplayName).ToList();

                    if (bsGoodStore.Count == 0)
                    {
                        tlpDataRight.RowStyles[0].SizeType = SizeType.Absolute;
                        tlpDataRight.RowStyles[0].Height = 0;
                        return;
                    }

                    tlpDataRight.RowStyles[0].SizeType = SizeType.Percent;
                    tlpDataRight.RowStyles[0].Height = 25F;
                    dgwQuantities.AutoGenerateColumns = false;
                    dgwQuantities.DataSource = bsGoodStore;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading quantities is logged as a warning and not rethrown.
                // LoadData therefore still goes on to prices and properties.
                AppLogs.MessageLog(ex, "Method [FDictionary.LoadQuantities]", ELogStatus.Warning, false, true);
            }
        }

        /// <summary>
        /// Enables or disables editing controls for the given dictionary type. Goods use the
        /// ChangeGood setting and partners use ChangePartner; every other type turns its edit
        /// controls on and returns early.
        /// </summary>
        private void LockElementMenu(ECodeDataType codeDataType)
        {
            // Copy and print start enabled. For goods and partners, the permission block below
            // then sets copy again.
            kcmiCopyItem.Enabled = true;
            kdbPrint.Enabled = true;

            switch (codeDataType)
            {
                case ECodeDataType.Goods:
                    IsChangeDictionary = Configuration_v2.GetBool("ChangeGood");
                    // The grouping submenu is enabled when at least one of its two options is
                    // allowed, and each option is shown only when its own setting is on.
                    kcmiGroupingChanged.Enabled = (Configuration_v2.GetBool("MinQuantityChanged") || Configuration_v2.GetBool("CalcPrice"));
                    kcmiMinQuantityChanged.Visible = Configuration_v2.GetBool("MinQuantityChanged");
                    kcmiCalcPrice.Visible = Configuration_v2.GetBool("CalcPrice");
                    break;
                case ECodeDataType.Partners:
                    IsChangeDictionary = Configuration_v2.GetBool("ChangePartner");
                    break;
                default:
                    // These types skip the permission block: add, fast-create, status records,
                    // group menu and tree label editing keep whatever state they already had.
                    kbEdit.Enabled = true;
                    kbRemove.Enabled = true;
                    tsmiBonuses.Enabled = true;
                    tsmiFavourites.Enabled = true;
                    return;
            }

            // Every control from here on follows IsChangeDictionary, so a user without change
            // rights can neither add, copy, edit or remove records nor rename groups.
            kdbAdd.Enabled = IsChangeDictionary;
            kcmiCopyItem.Enabled = IsChangeDictionary;
            kcmiFastCreate.Enabled = IsChangeDictionary;

            kbEdit.Enabled = IsChangeDictionary;
            kbRemove.Enabled = IsChangeDictionary;
            tsmiFavourites.Enabled = IsChangeDictionary;
            tsmiStatusRecords.Enabled = IsChangeDictionary;
            cmsGroups.Enabled = IsChangeDictionary;
            // LabelEdit also gates F2 in tvDictionary_KeyDown, because TreeNode.BeginEdit throws
            // when LabelEdit is false.
            tvDictionary.LabelEdit = IsChangeDictionary;
        }

        /// <summary>
        /// Keyboard shortcuts for the record grid: Ctrl+F2 adds a record, Ctrl+F3 edits one, and
        /// Delete removes one.
        /// </summary>
        private void dgwDictionary_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    // F2 and F3 pressed without Ctrl fall through and do nothing.
                    if (!e.Control)
                        break;
                    AddRecordDictoinary();
                    break;

                case Keys.F3:
                    if (!e.Control) break;
                    EditRecordDictionary("");
                    break;

                // Delete reuses the remove button's click handler with null arguments and works
                // whatever modifier keys are held.
                case Keys.Delete:
                    tsbRemove_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the group tree: F4 creates a group, F2 renames the selected
        /// group, and Delete removes a group.
        /// </summary>
        private void tvDictionary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                CreateGroup();
            }
            else if (e.KeyCode == Keys.F2)
            {
                // Renaming starts only when editing was allowed by LockElementMenu and a node is
                // selected.
                if (tvDictionary.LabelEdit && tvDictionary.SelectedNode != null)
                    tvDictionary.SelectedNode.BeginEdit();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                RemoveGroup();
            }
        }

        /// <summary>
        /// On a right click, selects the cell under the pointer and opens the record context menu
        /// at the pointer.
        /// </summary>
        private void dgwDictionary_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // RowIndex -1 is the header row. Clicking a header opens the menu without moving
                // the current cell, while clicking a body row first makes it current so the menu
                // acts on that record.
                if (e.RowIndex != -1)
                    dgwDictionary.CurrentCell = dgwDictionary[e.ColumnIndex, e.RowIndex];

                // Control.MousePosition is in screen coordinates, which is what
                // ContextMenuStrip.Show(Point) expects.
                cmsDictionary.Show(Control.MousePosition);
            }
        }
        
        /// <summary>
        /// Builds breadcrumb items for a tree node, starting from kbcGroups.RootItem, and selects
        /// the item that FillCrumbItems reports. If none is found, the root is selected.
        /// </summary>
        private void FillMenuNavigation(TreeNode node)
        {
            var kbcStart = kbcGroups.RootItem;
            KryptonBreadCrumbItem kbcSelect = null;

            FillCrumbItems(node, ref kbcStart, ref kbcSelect);

            if (kbcSelect != null)
            {
                kbcGroups.SelectedItem = kbcSelect;
            }
            else
            {
                kbcGroups.SelectedItem = kbcGroups.RootItem;
            }
        }

        /// <summary>
        /// Adds breadcrumb items for node. kbcStart and kbcSelect are passed by ref so
        /// FillCrumbChildItems can replace them on the way down; this method reads kbcSelect after
        /// that call.
        /// </summary>
        private void FillCrumbItems(TreeNode node, ref KryptonBreadCrumbItem kbcStart, ref KryptonBreadCrumbItem kbcSelect)
        {
            if (node.Parent != null)
            {
                // For a non-root node, the path through its parent is handled by
                // FillCrumbChildItems, with node passed as the node the path should end at.
                FillCrumbChildItems(node.Parent, ref kbcStart, ref kbcSelect, node);
                // Once a matching crumb was found, the node's own children are added under it, so
                // the trail can be extended one level further.
                if (kbcSelect != null)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        kbcSelect.Items.Add(new KryptonBreadCrumbItem()
                        {
                            ShortText = child.Text,
                            Tag = child,
                        });
                    }
                }
            }
            else
            {
                // For a root node, the existing root item is relabeled and tagged with that node
                // instead of a new item being created.
                kbcGroups.RootItem.ShortText = node.Text;
                kbcGroups.RootItem.Tag = node;

                foreach (TreeNode child in node.Nodes)
                {
                    kbcStart.Items.Add(new KryptonBreadCrumbItem()
                    {
                        ShortText = child.Text,
                        Tag = child,
                    });
                }

                // Looks among the new child items for one whose tree node's Tag equals the root
                // node's Tag as an int; for example, with a root Tag of 3 and children tagged 5
                // and 7, nothing matches and FillMenuNavigation selects the root.
                kbcSelect = kbcStart.Items.FirstOrDefault(t => Convert.ToInt32(((TreeNode)t.Tag).Tag) == Convert.ToInt32(node.Tag));
            }
        }
    }
}
