/*
 * Drives the goods editor's tabbed pages. It fills the filter combos for the balance and
 * price-history pages, runs their queries for a day-aligned period and binds the results to grids
 * whose detail cells are drawn by hand as bold labels with values. It binds the grids of most
 * pages only on their first selection. It also moves favorite controls between their home
 * containers and a flow panel, and runs the partner, barcode, attribute and alcohol dialogs. All
 * of it works on the shared `good` object and the form's binding sources. The `isFavoritePage`
 * flag records whether favorite controls are currently moved out of their homes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Navigator;
using Krypton.Toolkit;
using ZalvaLio.Models;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.Goods;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.Dictionaries;
using LormeVan.UI.Dictionaries.FormsEdit;

namespace LormeVan.UI
{
    public partial class FGoodsEdit : ThemeForm
    {
        /// <summary>
        /// Shows the balance page only for a saved good (nonzero ID) and only when the
        /// HideRealQuantity setting is off. Either check hides the page and returns before any
        /// combo is bound. Otherwise it binds the non-hidden objects and the operation types.
        /// </summary>
        private void LoadTpBalance()
        {
            // The page is made visible first so that a page hidden by an earlier call shows again
            // once both checks pass.
            kpBalance.Visible = true;
            if (good.ID == 0)
            {
                kpBalance.Visible = false;
                return;
            }
            if (Configuration_v2.GetBool("HideRealQuantity"))
            {
                kpBalance.Visible = false;
                return;
            }
            List<Object_v3> oList = (from o in TeltaRexData.Objects where o.Status != (int)EDictionaryStatus.Hidden select o).ToList();
            // ValueMember and DisplayMember are set before DataSource, so the list binds using
            // them from the start.
            kcbObjects.ValueMember = "ID";
            kcbObjects.DisplayMember = "DisplayName";
            kcbObjects.DataSource = oList;
            // A nonzero ObjectID on the active user pins the combo to that object and disables it,
            // so balances can only be queried for the user's own object.
            if (CurrentSettings_v2.ActiveUser.ObjectID != 0)
            {
                kcbObjects.SelectedValue = CurrentSettings_v2.ActiveUser.ObjectID;
                kcbObjects.Enabled = false;
            }
            // Copies OperationType.All so that the extra item with ID 0 does not change the shared
            // source.
            List<ItemSimple> list = OperationType.All.ToList();
            list.Add(new ItemSimple(0, Lang.Все));
            // Sorted by ID and then preselected at value 0, so the added item is the initial
            // choice.
            kcbOperations.DataSource = (from t in list select t).OrderBy(t => t.ID).ToList();
            kcbOperations.ValueMember = "ID";
            kcbOperations.DisplayMember = "Name";
            kcbOperations.SelectedValue = 0;
        }
        /// <summary>
        /// Same object-combo setup as LoadTpBalance, but without the HideRealQuantity check. It
        /// also binds the price groups from TeltaRexData.PriceGroups.
        /// </summary>
        private void LoadTpPricesHistory()
        {
            kpPricesHistory.Visible = true;
            if (good.ID == 0)
            {
                kpPricesHistory.Visible = false;
                return;
            }
            List<Object_v3> list = (from o in TeltaRexData.Objects where o.Status != (int)EDictionaryStatus.Hidden select o).ToList();
            kcbObjectsHist.ValueMember = "ID";
            kcbObjectsHist.DisplayMember = "DisplayName";
            kcbObjectsHist.DataSource = list;
            if (CurrentSettings_v2.ActiveUser.ObjectID != 0)
            {
                kcbObjectsHist.SelectedValue = CurrentSettings_v2.ActiveUser.ObjectID;
                kcbObjectsHist.Enabled = false;
            }
            kcbPricesGroups.ValueMember = "ID";
            kcbPricesGroups.DisplayMember = "Name";
            kcbPricesGroups.DataSource = TeltaRexData.PriceGroups;
        }
        /// <summary>
        /// Keeps start &lt;= end. Moving the end before the start pulls the start back to it.
        /// Setting kdtpStart fires dtpStart_ValueChanged, which then finds the pair in order and
        /// does nothing, so the two handlers do not loop.
        /// </summary>
        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            if (kdtpStart.Value > kdtpEnd.Value)
            {
                kdtpStart.Value = kdtpEnd.Value;
            }
        }

        /// <summary>
        /// Mirror of dtpEnd_ValueChanged: moving the start past the end pushes the end forward to
        /// match.
        /// </summary>
        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            if (kdtpStart.Value > kdtpEnd.Value)
            {
                kdtpEnd.Value = kdtpStart.Value;
            }
        }

        /// <summary>
        /// Queries the good's movements for the chosen object, period and operation type. It shows
        /// the quantities at both period bounds and binds the rows to dgvBalance, whose detail
        /// cells dgvBalance_CellPainting draws. When GetBalance returns false, the grid and labels
        /// keep their previous content.
        /// </summary>
        private void btnGetBalance_Click(object sender, EventArgs e)
        {
            int objectSelectedValue = (int)(kcbObjects.SelectedValue);
            // The period is widened to whole days. A start picker at 14:30 becomes 00:00:00 of
            // that day, and the end becomes 23:59:59 of its day, so movements late on the last day
            // are included.
            DateTime startPeriod = new DateTime(kdtpStart.Value.Year, kdtpStart.Value.Month, kdtpStart.Value.Day);
            DateTime endPeriod = new DateTime(kdtpEnd.Value.Year, kdtpEnd.Value.Month, kdtpEnd.Value.Day, 23, 59, 59);
            if (!good.GetBalance(out var bl, startPeriod, endPeriod, objectSelectedValue, isDtStart: true, isDtEnd: true, kcbObjects.SelectedItem.ToString(), (int)kcbOperations.SelectedValue))
            {
                return;
            }
            // The opening and closing quantities are read separately at the two widened bounds,
            // not derived from the rows in bl.
            decimal num = good.GetQuantityDate(startPeriod, objectSelectedValue);
            decimal num2 = good.GetQuantityDate(endPeriod, objectSelectedValue);
            lblQuantityStart.Text = Lang.КоличествоНаНачало + ": " + (num);
            lblQuantityEnd.Text = Lang.КоличествоНаКонец + ": " + (num2);
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = bl;
            dgvBalance.DataSource = bindingSource;
            // Columns are looked up by the property names of the bound row type, so renaming one
            // of those properties breaks these lines.
            dgvBalance.Columns["BalanceText"].HeaderText = Lang.Детали;
            dgvBalance.Columns["DateOperation"].HeaderText = Lang.Дата;
            dgvBalance.Columns["Quantity"].HeaderText = Lang.Количество;
            // Wrapping, all-cells row sizing and Fill width give multi-line BalanceText cells
            // room. The text itself is then drawn by dgvBalance_CellPainting.
            dgvBalance.Columns["BalanceText"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvBalance.Columns["OpName"].Visible = false;
            dgvBalance.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvBalance.Columns["BalanceText"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Price-history counterpart of btnGetBalance_Click, using the same whole-day period.
        /// Convert.ToInt32 turns a null SelectedValue into 0 rather than throwing.
        /// </summary>
        private void btnGetPricesGistory_Click(object sender, EventArgs e)
        {
            int selectedObject = Convert.ToInt32(kcbObjectsHist.SelectedValue);
            DateTime startPeriod = new DateTime(kdtpStartHist.Value.Year, kdtpStartHist.Value.Month, kdtpStartHist.Value.Day);
            DateTime endPeriod = new DateTime(kdtpEndHist.Value.Year, kdtpEndHist.Value.Month, kdtpEndHist.Value.Day, 23, 59, 59);
            if (!good.GetHistoryPrices(out var bl, startPeriod, endPeriod, selectedObject, isDtStart: true, isDtEnd: true, Convert.ToInt32(kcbPricesGroups.SelectedValue)))
            {
                return;
            }
            // Totals DiffPricePrice over the returned rows; an empty result shows 0.
            lblDiffSum.Text = Lang.ИтогоРазница + ": " + bl.Sum((HistoryPrices x) => x.DiffPricePrice);
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = bl;
            dgvPricesHistory.DataSource = bindingSource;
            dgvPricesHistory.Columns["Note"].HeaderText = Lang.Note;
            dgvPricesHistory.Columns["DateOperation"].HeaderText = Lang.Дата;
            dgvPricesHistory.Columns["Details"].HeaderText = Lang.ИзменениеЦены;
            dgvPricesHistory.Columns["Note"].HeaderText = Lang.Note;
            dgvPricesHistory.Columns["DocNumber"].HeaderText = Lang.НомерДокумента;
            dgvPricesHistory.Columns["Details"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The raw price columns are hidden. Their change is presented through the Details
            // text, which dgvPricesHistory_CellPainting draws.
            dgvPricesHistory.Columns["PriceGroupName"].Visible = false;
            dgvPricesHistory.Columns["OldPrice"].Visible = false;
            dgvPricesHistory.Columns["NewPrice"].Visible = false;
            dgvPricesHistory.Columns["DiffPricePrice"].Visible = false;
            dgvPricesHistory.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvPricesHistory.Columns["Details"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Hand-draws BalanceText cells of data rows; RowIndex &gt;= 0 skips the header. The value
        /// is split on '\n'. The first line is drawn bold, and each later line is drawn 12 pixels
        /// lower, split at its colons. Anything thrown, for instance by a null Value, is logged
        /// instead of escaping the paint.
        /// </summary>
        private void dgvBalance_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (dgvBalance.Columns["BalanceText"].Index == e.ColumnIndex && e.RowIndex >= 0)
                {
                    Rectangle cellBounds = new(e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 4, e.CellBounds.Height - 4);
                    using Brush gridBrush = new SolidBrush(dgvBalance.GridColor);
                    using Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor);
                    using Pen gridLinePen = new(gridBrush);
                    // The whole cell is filled with its back color, then PaintBackground with
                    // selection on draws the selection color when the row is selected, so the text
                    // sits on the correct background.
                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                    e.PaintBackground(e.ClipBounds, true);
                    int startY = 2;
                    Font stringFont = new(e.CellStyle.Font, FontStyle.Bold);
                    e.Graphics.DrawString(e.Value.ToString().Split('\n')[0], stringFont, Brushes.Black,
                        new System.Drawing.Point(e.CellBounds.X + 2, e.CellBounds.Y + startY), StringFormat.GenericDefault);

                    // For a line such as "Qty:5", "Qty: " is drawn bold at x+2 and "5" in the
                    // regular font at x + 3*9 + 2 = x+29. The 9 pixels per character are fixed,
                    // whatever the font. Only the segment between the first and second colon is
                    // drawn as the value, and a line with no colon shows just its label.
                    for (int i = 1; i < e.Value.ToString().Split('\n').Length; i++)
                    {
                        startY = startY + 12;
                        string text = e.Value.ToString().Split('\n')[i];
                        e.Graphics.DrawString(text.Split(':')[0] + ": ", stringFont, Brushes.Black,
                        new System.Drawing.Point(e.CellBounds.X + 2, e.CellBounds.Y + startY), StringFormat.GenericDefault);
                        if (text.Split(':').Length > 1)
                        {
                            int value = (text.Split(':')[0].Length * 9) + 2;
                            e.Graphics.DrawString(text.Split(':')[1], e.CellStyle.Font, Brushes.Black,
                            new System.Drawing.Point(e.CellBounds.X + value, e.CellBounds.Y + startY), StringFormat.GenericDefault);
                        }
                    }
                    // Handled stops the grid from painting its default text over the custom
                    // drawing.
                    e.Handled = true;
                }
            }
            catch (Exception ex) { AppLogs.MessageLog(ex, ""); }
        }

        /// <summary>
        /// Same layout as dgvBalance_CellPainting, applied to the Details column of the price
        /// history: bold first line, then 12-pixel steps with bold labels and values offset by
        /// label length * 9 + 2.
        /// </summary>
        private void dgvPricesHistory_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            if (dgvPricesHistory.Columns["Details"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                Rectangle cellBounds = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 4, e.CellBounds.Height - 4);
                using (Brush gridBrush = new SolidBrush(this.dgvPricesHistory.GridColor))
                using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                using (Pen gridLinePen = new Pen(gridBrush))
                {
                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

                    e.PaintBackground(e.ClipBounds, true);

                    var startY = 2;
                    Font stringFont = new Font(e.CellStyle.Font, FontStyle.Bold);
                    e.Graphics.DrawString(e.Value.ToString().Split('\n')[0], stringFont, Brushes.Black,
                        new System.Drawing.Point(e.CellBounds.X + 2, e.CellBounds.Y + startY), StringFormat.GenericDefault);

                    for (var i = 1; i < e.Value.ToString().Split('\n').Length; i++)
                    {
                        startY = startY + 12;
                        var text = e.Value.ToString().Split('\n')[i];
                        e.Graphics.DrawString(text.Split(':')[0] + ": ", stringFont, Brushes.Black,
                            new System.Drawing.Point(e.CellBounds.X + 2, e.CellBounds.Y + startY), StringFormat.GenericDefault);
                        if (text.Split(':').Length > 1)
                        {
                            int value = (text.Split(':')[0].Length * 9) + 2;
                            e.Graphics.DrawString(text.Split(':')[1], e.CellStyle.Font, Brushes.Black,
                                new System.Drawing.Point(e.CellBounds.X + value, e.CellBounds.Y + startY), StringFormat.GenericDefault);
                        }
                    }
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Adds an attribute whose type ID comes from the Tag of the clicked context-menu item. In
        /// second-hand mode it only logs a critical message. The dialog receives bsAttributes.Count
        /// + 1 as the new attribute's position. The attribute is added to bsAttributes only when
        /// the dialog returns OK.
        /// </summary>
        private void btnAddAttribute_Click(object sender, EventArgs e)
        {
            KryptonContextMenuItem menuItem = sender as KryptonContextMenuItem;

            if (CurrentSettings_v2.IsSecondHand)
            {
                AppLogs.MessageLog(Lang.СозданиеХарактеристикВозможноТолькоИзМодуляПриемки, ELogStatus.Critical, true);
                return;
            }

            GoodAttribute_v3 attribute = new GoodAttribute_v3();
            attribute.TypeID = ConvertString.ToInt(menuItem.Tag);

            fGoodAttributeAdd frm = new fGoodAttributeAdd(bsAttributes.Count + 1, good, attribute, false);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            bsAttributes.Add(attribute);
            // The item-changed handler is called directly so the state that depends on the current
            // attribute refreshes after the add.
            bsAttributes_CurrentItemChanged(null, null);
        }

        /// <summary>
        /// Generates a weight barcode only when the field is empty, so an existing value is kept.
        /// In both cases it sets both measure combos to Lang.Кг.
        /// </summary>
        private void btnWeightBarcode_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(ktbBarcodeWeight.Text))
            {
                ktbBarcodeWeight.Text = good.GetBarcodeWeight();
            }
            kcbMeasureMain.Text = Lang.Кг;
            kcbMeasureAdv.Text = Lang.Кг;
        }

        /// <summary>
        /// On Enter, a main barcode without 'w' for a good whose subtype is neither EATABLE_WEIGHT
        /// nor EATABLE_FILLED_WEIGHT sets both measures to Lang.Шт. Every other case leaves them
        /// unchanged.
        /// </summary>
        private void tbBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!ktbBarcodeMain.Text.Contains('w') && good.Property.GoodSubType != EGoodSubType.EATABLE_WEIGHT &&
                    good.Property.GoodSubType != EGoodSubType.EATABLE_FILLED_WEIGHT)
                {
                    kcbMeasureMain.Text = Lang.Шт;
                    kcbMeasureAdv.Text = Lang.Шт;
                }
            }
        }

        /// <summary>
        /// Lets the user pick the good's partner from the partner dictionary, with the current
        /// PartnerId preselected. Partner_v3.GetAll is called first when the good has no partner
        /// object or the partner list is empty.
        /// </summary>
        private void BsaOpenPartner_Click(object sender, EventArgs e)
        {
            if (good.Property.Partner == null || TeltaRexData.Partners.Count == 0)
            {
                Partner_v3.GetAll();
            }
            using FDictionary fm = new("", "", false)
            {
                TypeData = (int)ECodeDataType.Partners,
                TypeChange = (int)TypesChanges.multiply,
                selectedRecordId = good.Property.PartnerId
            };
            // A cancelled dialog or an empty or null selection leaves the good untouched. The
            // dictionary allows several picks, but only the first one is used.
            if (fm.ShowDialog(this) != DialogResult.OK || fm.selectedItems == null || !fm.selectedItems.Any())
            {
                return;
            }
            good.Property.PartnerId = fm.selectedItems[0].ID;
            good.Property.Partner = (Partner_v3)fm.selectedItems[0];
            ktbPartner.Text = good.Property.Partner.ToString();
        }

        /// <summary>
        /// Reacts only to clicks in the edit-button column and edits the barcode that is current in
        /// bsGoodsBarcodes. ResetBindings(false) repaints the changed values without rebuilding the
        /// columns.
        /// </summary>
        private void dgvBarcodeList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvBarcodeList.Columns["colBarcodeEdit"].Index != e.ColumnIndex)
            {
                return;
            }
            using var fm = new FBarcodeEdit((GoodBarcode)bsGoodsBarcodes.Current);
            if (fm.ShowDialog(this) == DialogResult.OK)
            {
                bsGoodsBarcodes.ResetBindings(false);
            }
        }

        private void dgvBarcodeList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono the grid moves from a row being added to a new one without committing it, and cancels it on
            // the way: the row is committed as its cell's edit ends once a barcode was typed into it (BarcodeGrid drops
            // a blank one).
            if (!string.IsNullOrEmpty((dgvBarcodeList.Rows[e.RowIndex].DataBoundItem as GoodBarcode)?.Barcode))
                ((System.ComponentModel.ICancelAddNew)bsGoodsBarcodes).EndNew(e.RowIndex);
        }

        /// <summary>
        /// The barcode grid. Under Mono a grid takes a row bound to an item already in its list for its new row, as it
        /// moves into its new row again while it adds the row's item, or when that item was committed blank; adding one
        /// more there leaves that one blank: such a row is entered as it is. A blank row above the new row, still being
        /// added or already committed (as another row was clicked, or after a barcode left by Tab), is dropped once the
        /// grid has moved into its new row, as Mono's grid, moving on from a row dropped while its edit ends, loses its
        /// current cell; the new row's edit is cancelled first, as Mono's grid keeps a new row left in edit as a row with
        /// no item. The new row is then entered afresh.
        /// </summary>
        private sealed class BarcodeGrid : DataGridView
        {
            protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
            {
                // The row directly above the new row, where an uncommitted or blank barcode would
                // sit.
                int blank = NewRowIndex - 1;
                if (Rows[NewRowIndex].DataBoundItem != null)
                    return;
                // A row whose item is not a GoodBarcode, or has a null or empty Barcode, counts as
                // blank.
                if (blank >= 0 && string.IsNullOrEmpty((Rows[blank].DataBoundItem as GoodBarcode)?.Barcode))
                {
                    // The item is captured now because row indices can change before the deferred
                    // removal runs.
                    object item = Rows[blank].DataBoundItem;
                    // Deferred with BeginInvoke so the removal happens after the grid has finished
                    // its current add-row processing. Because base.OnUserAddedRow is skipped on
                    // this path, UserAddedRow handlers are not raised for this entry.
                    BeginInvoke((Action)(() =>
                    {
                        CancelEdit();
                        CurrentCell = null;
                        ((System.ComponentModel.ICancelAddNew)DataSource).CancelNew(blank);
                        ((BindingSource)DataSource).Remove(item);
                    }));
                }
                else
                    base.OnUserAddedRow(e);
            }
        }

        /// <summary>
        /// Clears both the partner ID and the partner object, so the good keeps no stale link, and
        /// empties the display.
        /// </summary>
        private void bsaClearPartner_Click(object sender, EventArgs e)
        {
            good.Property.PartnerId = 0;
            good.Property.Partner = null;
            ktbPartner.Text = string.Empty;
        }

        /// <summary>
        /// Binds page grids on first selection. A null grid DataSource marks the page as not yet
        /// loaded, so later selections keep the grid's current rows and edits.
        /// </summary>
        private void EnsureLazyCommonPageLoaded(Krypton.Navigator.KryptonPage page)
        {
            if (page == null)
                return;

            if (page == kpBarcodes)
            {
                if (dgvBarcodeList.DataSource == null)
                {
                    // Under Mono each binding opens the current row's editor before the new row is added, taking
                    // a lone row for the new row (empty), and the grid binds again as its window is made: the
                    // window is made first and the editor takes the row's barcode.
                    _ = dgvBarcodeList.Handle;
                    dgvBarcodeList.DataSource = bsGoodsBarcodes;
                    dgvBarcodeList.RefreshEdit();
                }
                return;
            }

            if (page == kpAlcoholInfo)
            {
                if (dgvAlcohol.DataSource == null)
                {
                    // Only rows of this good are taken from TeltaRexData, and they are passed
                    // through GetDeepClone before binding.
                    good.Alcohols = (from a in TeltaRexData.Alcohols where a.GoodID == good.ID select a).ToList().GetDeepClone();
                    bsAlcohols.DataSource = good.Alcohols;
                    dgvAlcohol.DataSource = bsAlcohols;
                }
                return;
            }
            if (page == kpMinQuantity)
            {
                if (dgvMinQuantity.DataSource == null)
                {
                    // When GetMinQuantities fails, nothing is bound and DataSource stays null, so
                    // the next selection of the page tries again.
                    if (!MinQuantity.GetMinQuantities(out List<MinQuantity> qs, good.ID))
                    {
                        return;
                    }
                    // A new list is built from qs, and that list is what the grid edits as
                    // good.MinQuantities.
                    good.MinQuantities = new List<MinQuantity>(qs);
                    bsQuantities.DataSource = good.MinQuantities;
                    dgvMinQuantity.DataSource = bsQuantities;
                }
            }

        }

        /// <summary>
        /// Lazy binding for the main navigator's pages. Attributes, analogs and modifiers follow
        /// the same pattern: filter TeltaRexData by good.ID, GetDeepClone, store on good, bind
        /// once. The recipe page calls PreparingDataGridRecipe on every selection, since no guard
        /// applies to it here.
        /// </summary>
        private void EnsureLazyMainPageLoaded(Krypton.Navigator.KryptonPage page)
        {
            if (page == null)
                return;

            if (page == kpAttributes)
            {
                if (dgvAttributes.DataSource == null)
                {
                    good.Attributes = (from a in TeltaRexData.Attributes where a.GoodID == good.ID select a).ToList().GetDeepClone();
                    bsAttributes.DataSource = good.Attributes;
                    dgvAttributes.DataSource = bsAttributes;
                }
                return;
            }

            if (page == kpAnalogs)
            {
                if (dgvAnalogs.DataSource == null)
                {
                    good.Analogs = (from a in TeltaRexData.Analogs where a.GoodID == good.ID select a).ToList().GetDeepClone();
                    bsAnalogs.DataSource = good.Analogs;
                    dgvAnalogs.DataSource = bsAnalogs;
                }
                return;
            }

            if (page == kpModifiers)
            {
                if (dgvModifiers.DataSource == null)
                {
                    good.Modifiers = (from a in TeltaRexData.Modifiers where a.GoodID == good.ID select a).ToList().GetDeepClone();
                    bsModifiers.DataSource = good.Modifiers;
                    dgvModifiers.DataSource = bsModifiers;
                }
                return;
            }

            if (page == kpRecipe)
            {
                PreparingDataGridRecipe();
            }
        }

        /// <summary>
        /// Runs lazy loading first and then handles the favorites swap. Selecting kpFavorites moves
        /// each favorite control, in Order sequence, into flpFavorites; selecting any other page
        /// while isFavoritePage is set moves them back. For a new good (ID 0), selecting the common
        /// page focuses the code box.
        /// </summary>
        private void knCommon_Selected(object sender, KryptonPageEventArgs e)
        {
            EnsureLazyCommonPageLoaded(e.Item);
            if (e.Item == kpCommon)
            {
                if (good.ID == 0)
                {
                    this.ktbCode.Select();
                }
            }

            if (e.Item == kpFavorites)
            {
                isFavoritePage = true;
                // With no favorites, the flag is still set. The next page change then resets it at
                // the empty-list check below.
                if (favoriteComponents == null || favoriteComponents.Count == 0)
                {
                    return;
                }
                tsmiLike.Visible = false;
                tsmiDislike.Visible = true;
                foreach (var item in favoriteComponents.OrderBy(o => o.Order))
                {
                    // A stored Child reference is preferred; otherwise FindControl looks the
                    // control up by ChildName. Adding it to flpFavorites takes it out of its
                    // current parent.
                    var ctrl = item.Child ?? FindControl(this, item.ChildName);
                    if (ctrl != null)
                    {
                        // The image group gets a heading only while shown among favorites; it is
                        // blanked again when moved home.
                        if (item.ChildName == "kgbImage")
                        {
                            kgbImage.Values.Heading = Lang.Изображение;
                        }
                        ctrl.Dock = System.Windows.Forms.DockStyle.None;
                        ctrl.Width = item.Width;
                        ctrl.Height = item.Height;

                        flpFavorites.Controls.Add(ctrl);
                    }
                }
                flpFavorites.Refresh();
                // Each handler is removed before it is added, so visiting the page again does not
                // attach it twice.
                foreach (Control item in flpFavorites.Controls)
                {
                    item.MouseDown -= Item_MouseDown;
                    item.MouseDown += Item_MouseDown;
                    item.MouseMove -= Item_MouseMove;
                    item.MouseMove += Item_MouseMove;
                    item.MouseUp -= Item_MouseUp;
                    item.MouseUp += Item_MouseUp;
                }
                return;
            }

            if (isFavoritePage)
            {
                tsmiLike.Visible = true;
                tsmiDislike.Visible = false;
                if (favoriteComponents == null || favoriteComponents.Count == 0)
                {
                    isFavoritePage = false;
                    return;
                }

                foreach (FavoriteComponent item in favoriteComponents)
                {
                    // Controls go back in list order, docked Fill into the stored Parent or into
                    // the control found by ParentName. A control whose parent cannot be found
                    // stays in flpFavorites.
                    var ctrl = item.Child ?? FindControl(this, item.ChildName);
                    if (ctrl != null)
                    {
                        var parentCtrl = item.Parent ?? FindControl(this, item.ParentName);
                        if (parentCtrl != null)
                        {
                            if (item.ChildName == "kgbImage")
                            {
                                kgbImage.Values.Heading = "";
                            }
                            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
                            parentCtrl.Controls.Add(ctrl);
                        }
                    }
                }

                foreach (Control item in flpFavorites.Controls)
                {
                    item.MouseDown -= Item_MouseDown;
                    item.MouseMove -= Item_MouseMove;
                    item.MouseUp -= Item_MouseUp;
                }
                isFavoritePage = false;
            }
        }

        /// <summary>
        /// Two-pass lookup. First it searches the whole subtree by Name through Controls.Find. If
        /// that finds nothing, it walks the subtree depth-first, comparing each control's Tag text
        /// with the same string. It returns the first match, or null.
        /// </summary>
        private Control FindControl(Control parent, string tag)
        {
            var ctrlFound = parent.Controls.Find(tag, true);
            if (ctrlFound.Any())
            {
                return ctrlFound.First();
            }
            else
            {
                foreach (Control item in parent.Controls)
                {
                    if (item.Tag?.ToString() == tag)
                    {
                        return item;
                    }
                    else
                    {
                        var tmp = FindControl(item, tag);
                        if (tmp != null)
                        {
                            return tmp;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The search panel is hidden on every page change and shown again only for the attributes
        /// page.
        /// </summary>
        private void knMain_Selected(object sender, KryptonPageEventArgs e)
        {
            pSearch.Visible = false;
            if (e.Item == kpAttributes)
            {
                pSearch.Visible = true;
            }

            EnsureLazyMainPageLoaded(e.Item);
        }

        /// <summary>
        /// Tabacco, Beer and Alсohol turn on the age check and show the alcohol page. Any other
        /// type hides the page and leaves the age check unchanged.
        /// </summary>
        private void cbMarkProductionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var subType = (EGoodSubType)Convert.ToInt32(kcbMarkProductionType.SelectedValue);
            if (subType == EGoodSubType.Tabacco || subType == EGoodSubType.Beer || subType == EGoodSubType.Alсohol)
            {
                chbAskAge.Checked = true;
            }
            else
            {
                kpAlcoholInfo.Visible = false;
                return;
            }
            kpAlcoholInfo.Visible = true;
        }

        /// <summary>
        /// Having a handler at all suppresses the grid's default error dialog; the errors are
        /// otherwise ignored.
        /// </summary>
        private void dgvAlcohol_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Deleting an alcohol row needs a Yes answer; any other answer cancels the deletion.
        /// </summary>
        private void dgvAlcohol_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(Lang.УдалитьВыбранныйАлкокод, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// A new GoodAlcohol is added to bsAlcohols only when its edit dialog returns OK.
        /// </summary>
        private void btnAddGoodAlcohol_Click(object sender, EventArgs e)
        {
            GoodAlcohol alcohol = new GoodAlcohol();
            using FAlcohoEdit fm = new(alcohol, good);
            if (fm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            bsAlcohols.Add(alcohol);
        }
    }
}
