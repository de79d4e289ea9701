/*
 * Sets up a dictionary form when it loads. The record kind in TypeData picks one branch of a
 * switch, which fills the group tree, binds a TeltaRexData collection to bsDictionary and the
 * grid, and shows the controls that kind uses. After the switch the same collection goes to
 * bsDictWithoutFilter. The shared grid and button setup runs next, then Deserializing. A record
 * given in selectedRecordId is then looked up as a goods record and made current. The equipment
 * and beer-tap branches also call their own column-layout helper. Each helper returns at once for
 * any other TypeData and adds every column it keeps to cmsVisibleColumnDataGridView.
 */
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LormeVan.Resources;
using System.Windows.Forms;
using LormeVan.UI.Components;
using Krypton.Toolkit;

namespace LormeVan.UI
{
    public partial class FDictionary : TeltaRexForm
    {
        /// <summary>
        /// Fills the tree and the grid for the kind of record in TypeData. When TypeChange is 5,
        /// the collection already held in TeltaRexData is bound as it is; otherwise it is reloaded
        /// first. Any exception is only logged, so the form can still open with only some of its
        /// parts filled.
        /// </summary>
        private void FDictionary_Load(object sender, EventArgs e)
        {

            try
            {
                // A non-blank specialFilter sets Lang.ВыборАналогаТовара as the title whatever
                // TypeData is; otherwise the title is the translated name of the record kind.
                Text = string.IsNullOrWhiteSpace(specialFilter) ?
                    Translate_v2.Get(((ECodeDataType)TypeData).ToString()) :
                    Lang.ВыборАналогаТовара;
                TranslateUI();

                // Only the Partners and Goods branches fill this container and add it to
                // kcmiTypes; for every other kind it is built and left unused.
                KryptonContextMenuItems items = new KryptonContextMenuItems();

                switch ((ECodeDataType)TypeData)
                {
                    case ECodeDataType.Users:
                        DictionaryGroups.FillTreeView(tvDictionary, DictionaryGroups.GetGroupsList((ECodeDataType)TypeData, 0));
                               
                        // The branch only decides whether a reload call runs first: multiply binds
                        // the collection already held in TeltaRexData, and any other TypeChange
                        // calls the loader and then binds the same property. Each case below
                        // repeats this pattern with its own collection.
                        if (TypeChange == (int)TypesChanges.multiply)
                        {
                            bsDictionary.DataSource = TeltaRexData.Users;
                        }
                        else
                        {
                            User_v3.GetUsers();
                            bsDictionary.DataSource = TeltaRexData.Users;
                        }
                        dgwDictionary.DataSource = bsDictionary;

                        // Of the branches, only Goods shows the preview; Equipment and BeerTaps
                        // leave its visibility as it was.
                        pbPreview.Visible = false;

                        // This compares role numbers, so every role whose RoleID is at or below
                        // the Администратор value sees the button.
                        kbUserAccess.Visible = CurrentSettings_v2.ActiveUser.RoleID <= (int)ERoleName.Администратор;
                        break;

                    case ECodeDataType.Objects:
                        DictionaryGroups.FillTreeView(tvDictionary, DictionaryGroups.GetGroupsList((ECodeDataType)TypeData, 0));
                        if (TypeChange == (int)TypesChanges.multiply)
                        {
                            bsDictionary.DataSource = TeltaRexData.Objects;
                        }
                        else
                        {
                            Object_v3.GetObjects();
                            bsDictionary.DataSource = TeltaRexData.Objects;
                        }
                        dgwDictionary.DataSource = bsDictionary;

                        pbPreview.Visible = false;
                        break;

                    case ECodeDataType.Organizations:
                        DictionaryGroups.FillTreeView(tvDictionary, DictionaryGroups.GetGroupsList((ECodeDataType)TypeData, 0));
                        if (TypeChange == (int)TypesChanges.multiply)
                        {
                            bsDictionary.DataSource = TeltaRexData.Organizations;
                        }
                        else
                        {
                            Organization_v3.GetOrganizations();
                            bsDictionary.DataSource = TeltaRexData.Organizations;
                        }
                        dgwDictionary.DataSource = bsDictionary;

                        pbPreview.Visible = false;

                        break;

                    case ECodeDataType.Partners:
                        // Each of the four partner-type items starts checked. Its Tag pairs the
                        // EPartnerType value with a name, and tsmiChecked_Click reacts to the
                        // checkbox toggles.
                        kcmiTypes.Visible = true;

                        items.Items.Add(new KryptonContextMenuItem
                        {
                            Text = Lang.Универсальный,
                            Checked = true,
                            CheckOnClick = true,
                            Tag = new ItemType((int)EPartnerType.Universal, "tsmiPartnersUniversal"),
                        });

                        items.Items.Add(new KryptonContextMenuItem
                        {
                            Text = Lang.Клиент,
                            Checked = true,
                            CheckOnClick = true,
                            Tag = new ItemType((int)EPartnerType.Client, "tsmiPartnersClient"),
                        });

                        items.Items.Add(new KryptonContextMenuItem
                        {
                            Text = Lang.Поставщик,
                            Checked = true,
                            CheckOnClick = true,
                            Tag = new ItemType((int)EPartnerType.Supplier, "tsmiPartnersSupplier"),
                        });
                        items.Items.Add(new KryptonContextMenuItem
                        {
                            Text = Lang.Производитель,
                            Checked = true,
                            CheckOnClick = true,
                            Tag = new ItemType((int)EPartnerType.Producer, "tsmiPartnersProducer"),
                        });

                        kcmiTypes.Items.Add(items);

                        // Index 0 is the container added just above only if kcmiTypes held no
                        // items before this point.
                        foreach (KryptonContextMenuItem item in ((KryptonContextMenuItems)kcmiTypes.Items[0]).Items)
                        {
                            // Detaching before attaching leaves at most one subscription per item
                            // even if this code runs again for the same item; on a fresh item the
                            // removal does nothing.
                            item.Click -= tsmiChecked_Click;
                            item.Click += tsmiChecked_Click;
                        }

                        DictionaryGroups.FillTreeView(tvDictionary, DictionaryGroups.GetGroupsList((ECodeDataType)TypeData, 0));

                        LockElementMenu((ECodeDataType)TypeData);

                        if (TypeChange == (int)TypesChanges.multiply)
                        {
                            bsDictionary.DataSource = TeltaRexData.Partners;
                        }
                        else
                        {

                            Partner_v3.GetAll();
                            bsDictionary.DataSource = TeltaRexData.Partners;
                        }

                        tsmiLine0.Visible = true;
                        // Bonuses depend on CurrentSettings_v2.UseBonuses, while the other three
                        // partner menu items are shown unconditionally.
                        tsmiBonuses.Visible = CurrentSettings_v2.UseBonuses;
                        tsmiPrepayment.Visible = true;
                        tsmiSendSMS.Visible = true;

                        dgwDictionary.DataSource = bsDictionary;

                        pbPreview.Visible = false;

                        // Unlike the Goods branch, the search text is set here without first
                        // detaching tbSearch_TextChanged.
                        ktbSearch.Text = DuplicateGoodsFilter;

                        break;

                    case ECodeDataType.Goods:
                        kcmiTypes.Visible = true;

                        // One checked item is made per good type. Its Tag name is "tsmi" plus the
                        // EGoodType member name for the ID, so an ID whose member is X gives
                        // "tsmiX".
                        foreach (ItemType iType in ItemType.GetGoodTypes())
                        {
                            items.Items.Add(new KryptonContextMenuItem
                            {
                                Text = iType.Name,
                                Checked = true,
                                CheckOnClick = true,
                                Tag = new ItemType(iType.ID, $"tsmi{(EGoodType)iType.ID}"),
                            });

                            // Last() is the item added just above, so each detach/attach pair
                            // touches only the new item; Cast walks the whole list on each call.
                            items.Items.Cast<KryptonContextMenuItem>().Last().Click -= tsmiChecked_Click;
                            items.Items.Cast<KryptonContextMenuItem>().Last().Click += tsmiChecked_Click;
                        }

                        kcmiTypes.Items.Add(items);
                        LockElementMenu((ECodeDataType)TypeData);

                        chbHideNotQuantity.Visible = true;

                        chbHideNotQuantity.Checked = IsFilterQuantity;
                        tsslPriceGroup.Visible = true;
                        kdbPrint.Visible = true;
                        kbLoadScales.Visible = true;

                        // A user tied to an object (non-zero ObjectID) overrides the form's
                        // ObjectID; with 0 the form keeps the value it was given.
                        ObjectID = CurrentSettings_v2.ActiveUser.ObjectID != 0
                            ? CurrentSettings_v2.ActiveUser.ObjectID
                            : ObjectID;

                        // Only objects with Status above 0 are offered. An entry with ID 0 is
                        // appended last so that SelectedValue 0 also has a matching item.
                        List<Object_v3> objects = TeltaRexData.Objects.Where(o => o.Status > 0).ToList();
                        objects.Add(new Object_v3() { ID = 0, DisplayName = "Все" });


                        kgbQuantity.Visible = true;
                        kcbObject.ValueMember = "ID";
                        kcbObject.DisplayMember = "DisplayName";
                        kcbObject.DataSource = objects;
                        // SelectedValue is set after DataSource, so the value is matched against
                        // the ID of the bound objects.
                        kcbObject.SelectedValue = ObjectID;

                        // The object choice is locked when the user is bound to an object or the
                        // form is in multiply mode.
                        if (CurrentSettings_v2.ActiveUser.ObjectID != 0 || TypeChange == (int)TypesChanges.multiply)
                        {
                            kgbQuantity.Enabled = false;
                        }
                        // Price group resolution: a group passed to the form wins, then the
                        // setting, then GroupPrice.BASIC. Form 2 with setting 3 gives 2, form 0
                        // with setting 3 gives 3, and form 0 with setting 0 gives BASIC.
                        int settingPriceGroupID = CurrentSettings_v2.PriceGroupID;
                        if (settingPriceGroupID != 0 && PriceGroupID == 0)
                        {
                            PriceGroupID = settingPriceGroupID;
                        }
                        PriceGroupID = PriceGroupID == 0 ? (int)GroupPrice.BASIC : PriceGroupID;
                        // In multiply mode no quantities or goods are requested, so the ObjectID
                        // and price group resolved above only show in the controls.
                        if (TypeChange == (int)TypesChanges.multiply)
                        {
                            bsDictionary.DataSource = TeltaRexData.Goods;

                            if (isMultiSelectPanel)
                            {
                                // Only multiply mode with isMultiSelectPanel resizes the last row
                                // of tlpMain.
                                tlpMain.RowStyles[tlpMain.RowStyles.Count - 1].Height = 35;
                            }
                        }
                        else
                        {
                            // Both calls use the ObjectID and PriceGroupID resolved above, so
                            // those steps must stay before this point.
                            GoodStore.GetQuantities_v2(ObjectID);
                            TeltaRexData.LoadGoods(PriceGroupID, null);
                            bsDictionary.DataSource = TeltaRexData.Goods;
                        }
                        // Goods take their tree from TeltaRexData.GoodsGroups after the goods
                        // step, not from GetGroupsList like the other kinds.
                        DictionaryGroups.FillTreeView(tvDictionary, TeltaRexData.GoodsGroups);

                        // The handler is attached to CurrentItemChanged, which BindingSource
                        // raises both when the current item changes and when that item's values
                        // change.
                        bsDictionary.CurrentItemChanged -= BsDictionary_PositionChanged;
                        bsDictionary.CurrentItemChanged += BsDictionary_PositionChanged;

                        dgwDictionary.DataSource = bsDictionary;

                        // The status label names the final price group, after the fallback to
                        // BASIC.
                        tsslPriceGroup.Text = $"{Lang.ЦГ}: {PriceGroup.GetName(PriceGroupID)}";

                        pbPreview.Visible = true;

                        // The handler is detached while DuplicateGoodsFilter is written, so
                        // filling the box does not start a search. The search runs later through
                        // TextBoxSearch_v2(0), and only when no record is preselected.
                        ktbSearch.TextChanged -= tbSearch_TextChanged;
                        ktbSearch.Text = DuplicateGoodsFilter;
                        ktbSearch.TextChanged += tbSearch_TextChanged;

                        tsmiLine1.Visible = true;
                        tsmiFavourites.Visible = true;

                        kbcGroups.SelectedItem = kbcGroups.RootItem;

                        kcmiFastCreate.Visible = true;
                        kcmiDictionaries.Visible = true;
                        kcmiGroupingChanged.Visible = true;
                        kryptonContextMenuSeparator3.Visible = true;
                        bshgTags.Visible = true;
                        break;

                    case ECodeDataType.Tables:
                        DictionaryGroups.FillTreeView(tvDictionary, DictionaryGroups.GetGroupsList((ECodeDataType)TypeData, 0));
                        if (TypeChange == (int)TypesChanges.multiply)
                        {
                            bsDictionary.DataSource = TeltaRexData.Tables;
                        }
                        else
                        {
                            Table.GetTables_v2();
                            bsDictionary.DataSource = TeltaRexData.Tables;
                        }
                        dgwDictionary.DataSource = bsDictionary;

                        pbPreview.Visible = false;

                        kcmiFastCreateTables.Visible = true;

                        kbRates.Visible = true;
                        break;
                    case ECodeDataType.Equipment:
                        LockElementMenu((ECodeDataType)TypeData);
                        // Equipment calls Partner_v3.GetAll in both modes, before the equipment
                        // list is bound.
                        Partner_v3.GetAll();
                        if (TypeChange == (int)TypesChanges.multiply)
                        {
                            bsDictionary.DataSource = TeltaRexData.Equipment;
                        }
                        else
                        {
                            Equipment.GetAll();
                            bsDictionary.DataSource = TeltaRexData.Equipment;
                        }

                        DictionaryGroups.FillTreeView(tvDictionary, DictionaryGroups.GetGroupsList(ECodeDataType.Equipment, 0));

                        bsDictionary.CurrentItemChanged -= BsDictionary_PositionChanged;
                        bsDictionary.CurrentItemChanged += BsDictionary_PositionChanged;

                        dgwDictionary.DataSource = bsDictionary;

                        // No text is set here; the pair only leaves exactly one subscription of
                        // tbSearch_TextChanged.
                        ktbSearch.TextChanged -= tbSearch_TextChanged;
                        ktbSearch.TextChanged += tbSearch_TextChanged;

                        // This runs after DataSource is set and works on whatever columns the grid
                        // then holds; the shared PreparingGrid call after the switch comes later.
                        PreparingGridEquipment();
                        break;
                    case ECodeDataType.BeerTaps:
                        LockElementMenu((ECodeDataType)TypeData);

                        // Beer taps load quantities for object 0 and goods at the BASIC price
                        // group in both modes, ignoring the user's object and the price group
                        // settings.
                        GoodStore.GetQuantities_v2(0);
                        TeltaRexData.LoadGoods((int)GroupPrice.BASIC, null);

                        if (TypeChange == (int)TypesChanges.multiply)
                        {
                            bsDictionary.DataSource = TeltaRexData.BeerTaps;
                        }
                        else
                        {
                            BeerTap.GetAll();
                            bsDictionary.DataSource = TeltaRexData.BeerTaps;
                        }

                        DictionaryGroups.FillTreeView(tvDictionary, DictionaryGroups.GetGroupsList(ECodeDataType.BeerTaps, 0));

                        bsDictionary.CurrentItemChanged -= BsDictionary_PositionChanged;
                        bsDictionary.CurrentItemChanged += BsDictionary_PositionChanged;

                        dgwDictionary.DataSource = bsDictionary;

                        ktbSearch.TextChanged -= tbSearch_TextChanged;
                        ktbSearch.TextChanged += tbSearch_TextChanged;

                        PreparingGridBeerTaps();
                        break;

                    // Any other kind binds nothing in the switch, so bsDictionary keeps whatever
                    // DataSource it had.
                    default:
                        break;
                }

                // Both binding sources now point at the collection that the switch bound.
                bsDictWithoutFilter.DataSource = bsDictionary.DataSource;

                PreparingGrid();
                CheckButtons();
                tvDictionary.Select();
                // Good_v3.Get is tried for every kind; SelectedGroupID changes only when it
                // returns true, otherwise it keeps its earlier value.
                if (selectedRecordId > 0 && Good_v3.Get(selectedRecordId, out Good_v3 buferGood))
                {
                    SelectedGroupID = buferGood.GroupID;
                }
                dgwDictionary.Select();

                // With a preselected record, CallGroupRecursive gets SelectedGroupID and
                // Deserializing runs before the record is located. If the record is not in the
                // bound list, IndexOf gives -1 and Position stays where it was.
                if (selectedRecordId > 0)
                {
                    CallGroupRecursive(tvDictionary, SelectedGroupID);
                    Good_v3.Get(selectedRecordId, out Good_v3 good);
                    Deserializing();
                    int index = bsDictionary.IndexOf(good);
                    if (index != -1)
                    {
                        bsDictionary.Position = index;
                    }
                }
                else
                {
                    Deserializing();
                }
                // Under Mono hiding columns leaves the fill column as narrow as it was beside them,
                // and a picker keeps its size after Load; a layout widens the column again.
                dgwDictionary.PerformLayout();

                // With no selected node, the first root node is taken; this needs the tree to hold
                // at least one node.
                if (tvDictionary.SelectedNode == null)
                {
                    tvDictionary.SelectedNode = tvDictionary.Nodes[0];
                }

                if (selectedRecordId == 0 && !string.IsNullOrWhiteSpace(DuplicateGoodsFilter))
                {
                    TextBoxSearch_v2(0);
                }

                // LoadData runs last, after the tree, grid, position and search text are in place.
                LoadData();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "");
            }
        }

        /// <summary>
        /// Lays out the equipment grid. Each column first gets a header translated from its name,
        /// and five named columns get a fixed order. ID is hidden but still listed in the menu. Any
        /// other column is hidden, and continue skips the menu step for it. Each kept column gets a
        /// menu item named after the column, showing its header text.
        /// </summary>
        private void PreparingGridEquipment()
        {
            if (TypeData != (int)ECodeDataType.Equipment)
            {
                return;
            }

            foreach (DataGridViewColumn col in dgwDictionary.Columns)
            {
                col.HeaderText = Translate_v2.Get(col.Name);
                switch (col.Name)
                {
                    case "ID":
                        col.DisplayIndex = 0;
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        col.Visible = false;
                        break;
                    case "SerialNumber":
                        col.HeaderText = Lang.СерийныйНомер;
                        col.DisplayIndex = 1;
                        col.Width = 80;
                        break;
                    case "Model":
                        col.HeaderText = Lang.Модель;
                        col.DisplayIndex = 2;
                        // Model is the only Fill column here, so it takes the width left by the
                        // others.
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        break;
                    case "Owner":
                        col.HeaderText = Lang.Владелец;
                        col.DisplayIndex = 3;
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        break;
                    case "TypeName":
                        col.HeaderText = Lang.Тип;
                        col.DisplayIndex = 4;
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        break;
                    default:
                        col.Visible = false;
                        continue;
                }
                // Items.Add returns the new item, whose Name is set to the column name. The next
                // line finds it by that key and replaces its text with the header.
                cmsVisibleColumnDataGridView.Items.Add(col.Name).Name = col.Name;
                cmsVisibleColumnDataGridView.Items[col.Name].Text = col.HeaderText;
            }
        }

        /// <summary>
        /// Lays out the beer-tap grid the same way as the equipment one. ID stays hidden but
        /// listed, DisplayName fills the free width, and any column besides the four named ones is
        /// hidden and left out of cmsVisibleColumnDataGridView.
        /// </summary>
        private void PreparingGridBeerTaps()
        {
            if (TypeData != (int)ECodeDataType.BeerTaps)
            {
                return;
            }

            foreach (DataGridViewColumn col in dgwDictionary.Columns)
            {
                col.HeaderText = Translate_v2.Get(col.Name);
                switch (col.Name)
                {
                    case "ID":
                        col.DisplayIndex = 0;
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        col.Visible = false;
                        break;
                    case "DisplayName":
                        col.HeaderText = Lang.Название;
                        col.DisplayIndex = 1;
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        break;
                    case "GoodName":
                        col.HeaderText = Lang.Товар;
                        col.DisplayIndex = 2;
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        break;
                    case "Mark":
                        col.HeaderText = Lang.Марка;
                        col.DisplayIndex = 3;
                        col.Width = 80;
                        break;
                    default:
                        col.Visible = false;
                        continue;
                }
                // The item is keyed by column name, so the lookup on the next line finds the item
                // just added and shows the header text set in the switch.
                cmsVisibleColumnDataGridView.Items.Add(col.Name).Name = col.Name;
                cmsVisibleColumnDataGridView.Items[col.Name].Text = col.HeaderText;
            }
        }
    }
}
