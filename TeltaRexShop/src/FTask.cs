/*
 * Dialog that creates or edits the task held by the given Scheduler. The constructor keeps the
 * scheduler and loads autocomplete names, and Load copies its fields into the controls. A user or
 * partner can be picked in a dictionary dialog or found by pressing Enter in its box, and the pick
 * is kept in tempUser or tempPartner. SaveTask checks the input, writes the fields back, then
 * calls AddTask when ID is 0 or UpdateTask otherwise. The form closes with OK only if that call
 * succeeds.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;

namespace LormeVan
{
    public partial class FTask : ThemeForm
    {

        /// <summary>
        /// The task being edited, shared with the caller. SaveTask changes it in place, even when
        /// the later AddTask or UpdateTask call fails.
        /// </summary>
        private readonly Scheduler scheduler;

        public FTask(Scheduler scheduler)
        {
            this.scheduler = scheduler;

            InitializeComponent();

            var usersInAutoComplete = new AutoCompleteStringCollection();
            // OfType<string>() drops null display names, because the autocomplete collection holds
            // only strings.
            usersInAutoComplete.AddRange(TeltaRexData.Users.Select(u => u.DisplayName).OfType<string>().ToArray());

            var partnerInAutoComplete = new AutoCompleteStringCollection();
            partnerInAutoComplete.AddRange(TeltaRexData.Partners.Select(u => u.DisplayName).OfType<string>().ToArray());


            ktbUser.AutoCompleteCustomSource = usersInAutoComplete;
            ktbPartner.AutoCompleteCustomSource = partnerInAutoComplete;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form, with no fields written back.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Holds the newly chosen user. It stays null until a pick succeeds, and SaveTask then
        /// keeps the scheduler's current Employee.
        /// </summary>
        User_v3 tempUser;
        private void btnSelectUser_Click(object sender, EventArgs e)
        {
            if (!OpenDictionaryUsers())
            { ktbUser.Focus(); return; }
        }

        private void tbEmployee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            var tb = sender as Control;


            // If the lookup fails, both the pick and the box are cleared. A failed search
            // therefore also discards an earlier successful pick.
            if (!User_v3.FindMulti(tb.Text, out var u))
            { tempUser = null; ktbUser.Clear(); return; }
            else
            {
                tempUser = u;
                ktbUser.Text = tempUser.DisplayName;
            }
        }

        Partner_v3 tempPartner;

        private bool OpenDictionaryPartners()
        {
            LormeVan.UI.FDictionary ud = new LormeVan.UI.FDictionary("", "", false) { TypeData = (int)ECodeDataType.Partners, TypeChange = (int)TypesChanges.multiply };

            if (ud.ShowDialog(this) != DialogResult.OK)
                return false;

            // The dictionary allows several items to be selected, but only the first one is used.
            // An OK with nothing selected counts as a cancel.
            if (ud.selectedItems == null || ud.selectedItems.Count == 0)
                return false;

            tempPartner = (Partner_v3)ud.selectedItems[0];
            ktbPartner.Text = tempPartner.DisplayName;

            return true;
        }

        private bool OpenDictionaryUsers()
        {
            LormeVan.UI.FDictionary ud = new LormeVan.UI.FDictionary("", "", false) { TypeData = (int)ECodeDataType.Users, TypeChange = (int)TypesChanges.multiply };

            if (ud.ShowDialog(this) != DialogResult.OK)
                return false;

            if (ud.selectedItems == null || ud.selectedItems.Count == 0)
                return false;

            tempUser = (User_v3)ud.selectedItems[0];
            ktbUser.Text = tempUser.DisplayName;

            return true;
        }


        private void btnSelectPartner_Click(object sender, EventArgs e)
        {
            if (!OpenDictionaryPartners())
            { ktbPartner.Focus(); return; }

        }

        private void tbPartner_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            var tb = sender as Control;


            // Same Enter lookup as for users, with an extra false argument passed to the partner
            // search.
            if (!Partner_v3.FindMulti(tb.Text, out var p, false))
            { tempPartner = null; ktbPartner.Clear(); return; }
            else
            {
                tempPartner = p;
                ktbPartner.Text = tempPartner.DisplayName;
            }
        }

        private void SaveTask()
        {
            // Whitespace-only names are rejected as well, and the form stays open.
            if (string.IsNullOrWhiteSpace(ktbTaskName.Text))
            {
                AppLogs.MessageLog("Имя задачи не может быть пустым", ELogStatus.Critical, true);
                return;
            }

            // Start 10:00 with end 09:30 stops here. Equal times pass, so zero-length tasks are
            // allowed.
            if (kdtpEndDate.Value < kdtpStartDate.Value)
            {
                AppLogs.MessageLog("Дата/время окончания задачи не может быть раньше даты/времени начала",
                    ELogStatus.Critical, true);
                return;
            }

            if (kdtpStartDate.Value > kdtpEndDate.Value)
            {
                AppLogs.MessageLog("Дата/время начала не может быть позже даты/времени окончания задачи",
                    ELogStatus.Critical, true);
                return;
            }


            scheduler.Name = ktbTaskName.Text;
            scheduler.Description = tbDescription.Text;
            scheduler.StartDate = kdtpStartDate.Value;
            scheduler.EndDate = kdtpEndDate.Value;
            scheduler.TypeID = (int)kcbTaskType.SelectedValue;

            // The ?? keeps the existing Employee when nothing new was picked. The same applies to
            // Partner below.
            scheduler.Employee = tempUser ?? scheduler.Employee;
            scheduler.Partner = tempPartner ?? scheduler.Partner;

            // ID 0 marks an unsaved task. If AddTask or UpdateTask returns false, the form stays
            // open.
            if (scheduler.ID == 0)
            {
                if (!scheduler.AddTask()) return;
            }
            else
            {
                if (!scheduler.UpdateTask())
                    return;
            }

            DialogResult = DialogResult.OK;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveTask();
        }

        private void FTask_Load(object sender, EventArgs e)
        {
            var dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("Name");

            // The string IDs are converted to int by the typed ID column, which gives values 1, 2,
            // 3, 4 and 6. SaveTask casts SelectedValue back with (int).
            dt.Rows.Add("1", ETypeTask.Task.GetDescription());
            dt.Rows.Add("2", ETypeTask.Call.GetDescription());
            dt.Rows.Add("3", ETypeTask.Meeting.GetDescription());
            dt.Rows.Add("4", ETypeTask.Email.GetDescription());
            dt.Rows.Add("6", ETypeTask.Other.GetDescription());

            // ValueMember is set after DataSource, so SelectedValue can match scheduler.TypeID a
            // few lines below.
            kcbTaskType.DataSource = dt;
            kcbTaskType.ValueMember = "ID";
            kcbTaskType.DisplayMember = "Name";


            ktbTaskName.Text = scheduler.Name;
            tbDescription.Text = scheduler.Description;
            kdtpStartDate.Value = scheduler.StartDate;
            kdtpEndDate.Value = scheduler.EndDate;
            kcbTaskType.SelectedValue = scheduler.TypeID;

            // Employee and Partner are read without null checks, so the scheduler must already
            // hold both.
            ktbUser.Text = scheduler.Employee.DisplayName;
            ktbPartner.Text = scheduler.Partner.DisplayName;

            Text = scheduler.ID == 0 ? Lang.НоваяЗадача : string.Format(Lang.ИзменениеЗадачи0, scheduler.Name);
            // New tasks keep the designer caption, and edits show Lang.Save instead.
            kbCreateAndClose.Text = scheduler.ID == 0 ? kbCreateAndClose.Text : Lang.Save;
        }

        /// <summary>
        /// These keys reach the form first because KeyPreview is on. F9 saves through the same
        /// checks as the button.
        /// </summary>
        private void FTask_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            if (e.KeyCode == Keys.F9)
                SaveTask();
        }
    }
}
