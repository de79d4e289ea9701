/*
 * A dialog for editing one MAX benefit rule that works directly on the row object the caller
 * passes in. The constructor copies the row's status, goods mode, percent, weekdays, time window
 * and group ticks into the controls. Only the OK handler writes the control values back into that
 * same object and then sets the OK result, so the caller sees the edits through its own reference.
 * Closing the dialog any other way leaves the row as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Правило льготы MAX: категория, скидка, дни, часы и группы товаров (изменения записываются в переданную строку)
    /// </summary>
    public partial class FMaxBenefitRow : ThemeForm
    {
        /// <summary>
        /// This is the caller's own instance, not a copy, and it is changed in place only when OK
        /// is pressed.
        /// </summary>
        private readonly FMaxBenefit.BenefitGridRow row;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="row">Строка правила</param>
        /// <param name="isNew">Новое правило</param>
        public FMaxBenefitRow(FMaxBenefit.BenefitGridRow row, bool isNew)
        {
            InitializeComponent();
            this.row = row;
            Text = isNew ? "Новое правило льготы MAX" : "Правило льготы MAX";

            cbStatus.ValueMember = "ID";
            cbStatus.DisplayMember = "Name";
            // The list is built from the enum's numeric values, and Distinct drops repeats when
            // two enum names share a number. The display and value members are set before
            // DataSource, so the items bind with ID as the value.
            cbStatus.DataSource = Enum.GetValues(typeof(EMaxBenefitStatus)).Cast<int>().Distinct()
                .Select(s => new ItemSimple(s, MaxBenefitSettings.StatusName(s))).ToList();
            cbStatus.SelectedValue = row.Status;

            cbGoodsMode.ValueMember = "ID";
            cbGoodsMode.DisplayMember = "Name";
            cbGoodsMode.DataSource = new List<ItemSimple>
            {
                new ItemSimple((int)EMaxBenefitGoodsMode.AllGoods, "Все товары"),
                new ItemSimple((int)EMaxBenefitGoodsMode.OnlyGroups, "Только выбранные группы"),
                new ItemSimple((int)EMaxBenefitGoodsMode.AllExceptGroups, "Все, кроме выбранных групп")
            };
            cbGoodsMode.SelectedValue = row.GoodsMode;

            // NumericUpDown rejects values outside its range, so the percent is clamped first: 150
            // with a Maximum of 100 becomes 100, and -5 becomes 0.
            nudPercent.Value = Math.Min(nudPercent.Maximum, Math.Max(0, row.Percent));
            chbMon.Checked = row.Mon;
            chbTue.Checked = row.Tue;
            chbWed.Checked = row.Wed;
            chbThu.Checked = row.Thu;
            chbFri.Checked = row.Fri;
            chbSat.Checked = row.Sat;
            chbSun.Checked = row.Sun;
            // Only the time of day is kept and moved onto today's date, so a stored 09:30 on any
            // date shows as today at 09:30.
            dtpFrom.Value = DateTime.Today.Add(row.FromTime.TimeOfDay);
            dtpTo.Value = DateTime.Today.Add(row.ToTime.TimeOfDay);

            foreach (DictionaryGroups group in TeltaRexData.GoodsGroups)
            {
                // A group starts ticked when its ID is in row.GroupIds. IDs that are not among the
                // listed groups get no item here, so they are lost when OK rebuilds the list.
                clbGroups.Items.Add(new ItemSimple(group.ID, group.Name), row.GroupIds.Contains(group.ID));
            }
            clbGroups.DisplayMember = "Name";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            row.Status = (int)cbStatus.SelectedValue;
            row.Percent = nudPercent.Value;
            row.Mon = chbMon.Checked;
            row.Tue = chbTue.Checked;
            row.Wed = chbWed.Checked;
            row.Thu = chbThu.Checked;
            row.Fri = chbFri.Checked;
            row.Sat = chbSat.Checked;
            row.Sun = chbSun.Checked;
            // The times are saved on today's date, which mirrors how they were loaded.
            row.FromTime = DateTime.Today.Add(dtpFrom.Value.TimeOfDay);
            row.ToTime = DateTime.Today.Add(dtpTo.Value.TimeOfDay);
            row.GoodsMode = (int)cbGoodsMode.SelectedValue;
            // The group list is replaced entirely with the IDs of the items ticked right now.
            row.GroupIds = clbGroups.CheckedItems.Cast<ItemSimple>().Select(g => g.ID).ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
