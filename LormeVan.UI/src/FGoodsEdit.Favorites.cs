/*
 * Handles user actions on the goods edit form: the alcohol-code grid's edit and remove buttons,
 * relabelling of the component quantity column, status check boxes kept in step with the status
 * combo box, and a favourites area. A context menu adds a control to favoriteComponents or takes
 * it out, keyed by the control's name. Each entry records the control's parent and, inside a
 * TableLayoutPanel, its cell and spans. The mouse handlers reorder items in flpFavorites using a
 * placeholder, then write each item's new position back to the matching entry's Order. _dragged
 * and _placeholder are shared by the down, move and up handlers, so move and up do nothing until a
 * left-button down has started a drag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using ZalvaLio;
using ZalvaLio.Models;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.Dictionaries.FormsEdit;

namespace LormeVan.UI
{
    public partial class FGoodsEdit : ThemeForm
    {
        private void dgvAlcohol_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so clicks on column headers fall through both
            // branches.
            if (dgvAlcohol.Columns["colAlcoholEdit"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                // The dialog edits the current GoodAlcohol in place, so on OK only a grid repaint
                // is needed to show the changes.
                using (var frm = new FAlcohoEdit((GoodAlcohol)bsAlcohols.Current, good))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    dgvAlcohol.Refresh();
                }
            }
            else if (dgvAlcohol.Columns["colAlcoholRemove"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                // Nothing is selected, so there is no row to remove.
                if (bsAlcohols.Current == null)
                {
                    return;
                }
                if (MessageBox.Show(Lang.УдалитьВыбранныйАлкокод, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // The row is removed from the binding source only after the user answers Yes.
                bsAlcohols.RemoveCurrent();
            }
        }

        private void chbTemplate_Click(object sender, EventArgs e)
        {
            // Template components are entered as percentages, so the quantity column header
            // switches between a percent sign and a count label.
            if (chbTemplate.Checked)
            {
                colComponentQuantity.HeaderText = @"%";
            }
            else
            {
                colComponentQuantity.HeaderText = @"Кол-во";
            }
        }

        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog and reports Cancel to the
        /// caller.
        /// </summary>
        private void kbClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void dgvMinQuantity_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int currentcol = dgvMinQuantity.CurrentCell.ColumnIndex;
            // DataGridView reuses editing controls across cells. Unsubscribing first keeps
            // CheckKey attached at most once and detaches it for columns that are not decimal.
            e.Control.KeyPress -= CheckKey;
            if (dgvMinQuantity.Columns[currentcol].ValueType == typeof(decimal))
            {
                e.Control.KeyPress += CheckKey;
            }
        }

        private void kcbVisible_Click(object sender, EventArgs e)
        {
            // Checked maps to Hidden and unchecked to Available. ChangeStatus then sets both boxes
            // from that status, so choosing Hidden leaves kcbVisible unchecked.
            good.Status = kcbVisible.Checked ? (int)EDictionaryStatus.Hidden : (int)EDictionaryStatus.Available;
            ChangeStatus(good.Status);
            kcbStatus.SelectedValue = good.Status;
        }

        /// <summary>
        /// Unlike the check-box handlers, this does not write the chosen status back to
        /// good.Status.
        /// </summary>
        private void kcbStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeStatus((int) kcbStatus.SelectedValue);
        }

        private void kcbLike_Click(object sender, EventArgs e)
        {
            // Checked maps to Available and unchecked to Favourites. The combo box is updated
            // afterwards so all three controls show the same status.
            good.Status = kcbLike.Checked ?  (int)EDictionaryStatus.Available: (int) EDictionaryStatus.Favourites;
            ChangeStatus(good.Status);
            kcbStatus.SelectedValue = good.Status;
        }

        /// <summary>
        /// Hidden clears both boxes, Available ticks only kcbVisible, and Favourites ticks both.
        /// Any other value leaves the boxes as they are.
        /// </summary>
        void ChangeStatus(int status)
        {
            var value = (EDictionaryStatus)status;
            switch (value)
            {
                case EDictionaryStatus.Hidden:
                    {
                        kcbVisible.Checked = false;
                        kcbLike.Checked = false;
                    }
                    break;
                case EDictionaryStatus.Available:
                    {
                        kcbVisible.Checked = true;
                        kcbLike.Checked = false;
                    }
                    break;
                case EDictionaryStatus.Favourites:
                    {
                        kcbVisible.Checked = true;
                        kcbLike.Checked = true;
                    }
                    break;
            }
        }

        private void tsmiLike_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is created lazily on the first add.
                favoriteComponents = favoriteComponents ?? new List<FavoriteComponent>();
                if (cmsLike.SourceControl == null)
                {
                    return;
                }
                Control control = cmsLike.SourceControl;
                // A control with no Name is identified by its Tag text, which is null when Tag is
                // null.
                var name = String.IsNullOrEmpty(control.Name) ? control.Tag?.ToString() : control.Name;
                // The image-open button stands for the whole kgbImage group, so the group is
                // stored under a fixed name.
                if (cmsLike.SourceControl == kbOpenImage)
                {
                    control = kgbImage;
                    name = "kgbImage";
                }
                var fcomponent = new FavoriteComponent()
                {
                    Child = control,
                    ChildName = name,
                    Width = control.Width,
                    Height = control.Height,
                    Parent = control.Parent,
                    ParentName = control.Parent.Name
                };
                // Entries are unique by ChildName, so adding the same control again only shows a
                // message.
                if (favoriteComponents.Any(f => f.ChildName == fcomponent.ChildName))
                    AppLogs.ShowInfo("Данный элемент уже добавлен в избранное");
                else
                {
                    // The cell position and spans are recorded only for TableLayoutPanel parents.
                    // Other parents leave these fields at their defaults.
                    if (control.Parent is TableLayoutPanel panel)
                    {
                        fcomponent.ColumnIndex = panel.GetColumn(control);
                        fcomponent.ColumnSpan = panel.GetColumnSpan(control);
                        fcomponent.RowIndex = panel.GetRow(control);
                        fcomponent.RowSpan = panel.GetRowSpan(control);
                    }
                    // Order is the count before adding, so a new entry goes last. With two
                    // entries, the third gets Order 2.
                    fcomponent.Order = favoriteComponents.Count;
                    favoriteComponents.Add(fcomponent);
                    kpFavorites.Visible = favoriteComponents.Count > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [" + nameof(FGoodsEdit) + "." + nameof(tsmiLike_Click) + "]");
            }
        }

        private void tsmiDislike_Click(object sender, EventArgs e)
        {
            Control control = cmsLike.SourceControl;
            var name = String.IsNullOrEmpty(control.Name) ? control.Tag?.ToString() : control.Name;
            if (cmsLike.SourceControl == kbOpenImage)
            {
                control = kgbImage;
                name = "kgbImage";
            }
            // The lookup uses the same naming rule as adding, including the kgbImage substitution.
            var fcomponent = favoriteComponents?.FirstOrDefault(f => f.ChildName == name);
            if (fcomponent == null)
                return;
            // When the stored reference is null, the control and its parent are searched for by
            // the stored names.
            var child = fcomponent.Child ?? FindControl(this, fcomponent.ChildName);
            if (child == null)
                return;
            var parent = fcomponent.Parent ?? FindControl(this, fcomponent.ParentName);
            if (parent == null)
                return;
            // The control is docked to fill and added back to its recorded parent before its entry
            // is dropped from the list.
            child.Dock = DockStyle.Fill;
            parent.Controls.Add(child);
            favoriteComponents.Remove(fcomponent);
        }

        void Item_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                    return;
                _dragged = (Control)sender;
                // The placeholder matches the dragged item's size and is moved to that item's
                // index, so it takes the item's slot and shifts the item one place later.
                _placeholder = new PlaceholderControl(_dragged.Size);
                flpFavorites.Controls.Add(_placeholder);
                flpFavorites.Controls.SetChildIndex(_placeholder, flpFavorites.Controls.GetChildIndex(_dragged));
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [" + nameof(FGoodsEdit) + "." + nameof(Item_MouseDown) + "]");
            }
        }

        void Item_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (_dragged == null)
                    return;
                var flow = flpFavorites;
                // The screen cursor position is converted to flow-panel coordinates so
                // GetChildAtPoint can find the item under it.
                Point point = flow.PointToClient(Control.MousePosition);
                var other = flow.GetChildAtPoint(point);
                // Over empty space or over the placeholder itself, nothing moves.
                if (other == null || other == _placeholder)
                    return;
                int index = flow.Controls.GetChildIndex(other);
                // The placeholder takes the hovered item's index. For example, a placeholder at 0
                // hovering over the item at 2 moves to 2, and the items in between shift forward.
                flow.Controls.SetChildIndex(_placeholder, index);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [" + nameof(FGoodsEdit) + "." + nameof(Item_MouseMove) + "]");
            }
        }

        void Item_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (_dragged == null)
                    return;
                var flow = flpFavorites;
                // The dragged item takes the placeholder's index. The placeholder is then removed
                // and disposed, and clearing both fields ends the drag.
                int index = flow.Controls.GetChildIndex(_placeholder);
                flow.Controls.SetChildIndex(_dragged, index);
                flow.Controls.Remove(_placeholder);
                _placeholder.Dispose();
                _placeholder = null;
                _dragged = null;
                // Обновление Order в favoriteComponents в соответствии с новым порядком в FlowLayoutPanel
                foreach (Control control in flpFavorites.Controls)
                {
                    // Items are matched by Tag, not Name. A control whose Tag matches no entry
                    // keeps no Order, and since the placeholder is already gone, Order equals the
                    // final child index.
                    var fc = favoriteComponents.FirstOrDefault(f => f.ChildName == control.Tag?.ToString());
                    if (fc != null)
                        fc.Order = flpFavorites.Controls.GetChildIndex(control);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [" + nameof(FGoodsEdit) + "." + nameof(Item_MouseUp) + "]");
            }
        }

        private void SafeBind(Control ctrl, string property, object dataSource, string dataMember)
        {
            try
            {
                // Clearing first avoids the exception raised by binding the same property twice,
                // but it also removes every other binding on the control.
                ctrl.DataBindings.Clear();
                // OnPropertyChanged writes each change to the source immediately, with formatting
                // off. A failure is logged and leaves the control unbound.
                ctrl.DataBindings.Add(property, dataSource, dataMember, false, DataSourceUpdateMode.OnPropertyChanged);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Binding failed: {ctrl.Name}.{property} -> {dataMember}");
            }
        }

        private void knMain_VisibleChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container exists only when the form has components, so it
            // is disposed only when present and only on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
