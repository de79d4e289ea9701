/*
 * Shows scheduled tasks on a calendar for a date range picked in a month view, with a detail panel
 * bound to the current task. A change of the month-view selection runs LoadTasks. LoadTasks fills
 * bsScheduler with the Scheduler objects for the range, builds one CalendarItem per task with the
 * task ID in its Tag, and caches those items in schedulerItems. It then sets the calendar's view
 * range. The calendar's create, delete, drag, rename and click events, the context menu and the
 * toolbar button all find a task through the ID in the item's Tag. They make that task current in
 * bsScheduler, save the change through Scheduler methods and write an ApplicationLog entry. The
 * selected range is saved when the form closes and restored when it loads.
 */
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsCalendar;

namespace LormeVan
{
    /// <summary>
    /// Task state lives in two places that are linked only by the ID stored in each calendar item's
    /// Tag: bsScheduler holds the Scheduler objects, and schedulerItems holds their calendar items.
    /// </summary>
    public class FScheduler : ThemeForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The month view whose selected range decides which tasks are fetched and which days the
        /// calendar shows.
        /// </summary>
        private MonthView mvCalendar;
        /// <summary>
        /// The calendar that draws task items; its item events feed the cScheduler_* handlers
        /// below.
        /// </summary>
        private Calendar cScheduler;
        /// <summary>
        /// Binding source over the tasks of the current range. Its Current is the task that the
        /// menu actions, the detail labels and the group headings work on.
        /// </summary>
        private BindingSource bsScheduler = new BindingSource();
        /// <summary>
        /// Context menu attached to the calendar. Its items are enabled or disabled in
        /// cmsMain_Opening according to the current selection.
        /// </summary>
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiRemoveTask;
        private ToolStripMenuItem tsmiAddTask;
        private ToolStripMenuItem tsmiEditTask;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmiTaskType;
        private ToolStripMenuItem tsmiTypeImportant;

        public FScheduler()
        {
            // Runs before the controls are created, and so before Load restores the range and
            // loads tasks.
            Table.GetTables_v2();
            InitializeComponent();
        }

        /// <summary>
        /// Записываемый список заданий в <see cref="Calendar"/>
        /// </summary>
        private List<CalendarItem> schedulerItems = new List<CalendarItem>();

        /// <summary>
        /// The order matters. The range is restored first, which loads the tasks, then the labels
        /// are bound. CurrentChanged is attached last, so it does not fire while the first list is
        /// bound.
        /// </summary>
        private void FScheduler_Load(object sender, EventArgs e)
        {
            // Replaces the form icon with its own copy of the designer icon.
            Icon = (Icon)Icon.Clone();

            // Setting the selection raises SelectionChanged, so tasks are already loaded before
            // the bindings below are added.
            Deserializing();

            // Each label's Text follows the named property of the current Scheduler and is
            // refreshed when the position changes or ResetBindings is called.
            lblTaskDescription.DataBindings.Add("Text", bsScheduler, "Description");
            lblTaskEmployee.DataBindings.Add("Text", bsScheduler, "Employee");
            var partnerBinding = new Binding("Text", bsScheduler, "Partner");
            // The partner label shows DisplayName rather than the object's default text. A value
            // that is not a Partner_v3 is formatted as null.
            partnerBinding.Format += (s, a) => a.Value = (a.Value as LormeVan.BusinesLogic.Partner_v3)?.DisplayName;
            lblTaskPartner.DataBindings.Add(partnerBinding);
            // The table label uses the default text conversion of the Table object.
            lblTaskTable.DataBindings.Add("Text", bsScheduler, "Table");
            bsScheduler.CurrentChanged += BsScheduler_CurrentChanged;
            // This is called once by hand so the heading reflects whichever record is current
            // after the first load.
            BsScheduler_CurrentChanged(null, null);
        }

        /// <summary>
        /// Updates the group headings from the current task. It runs on every position change of
        /// bsScheduler and once by hand from Load.
        /// </summary>
        private void BsScheduler_CurrentChanged(object sender, EventArgs e)
        {
            // Current is null when the list is empty, for example for a range with no tasks.
            var scheduler = bsScheduler.Current as Scheduler;

            if (scheduler == null)
            {
                // In this branch only the task heading is reset. The table group's description is
                // left as it is.
                kgbTaskWithDescription.Values.Heading = "Задача не выбрана";
                return;
            }

            // For a task named "Call supplier", the heading becomes the localized word for task,
            // then ": Call supplier".
            kgbTaskWithDescription.Values.Heading = Lang.Задача + ": " + scheduler.Name;
            // The guest count appears only when a table is assigned; otherwise the description is
            // cleared.
            kgbTable.Values.Description = scheduler.Table == null ? string.Empty : "Гостей: " + scheduler.Guests.ToString();
        }

        #region Serializing

        /// <summary>
        /// Сериализация формы
        /// </summary>
        private void Serializing()
        {
            // Any failure is logged and swallowed, so saving the range never stops the form from
            // closing.
            try
            {
                // Only the start and end dates of the month-view selection are kept. Calendar
                // items and the current task are not saved.
                var serializationData = new SerializationData
                {
                    FormScheduler = new FormScheduler
                    {
                        StartDate = mvCalendar.SelectionStart.Date,
                        EndDate = mvCalendar.SelectionEnd.Date
                    }
                };
                // The saved state is keyed by the form Name and holds only the date part of the
                // selected range.
                Serializing_v2.Save(Name, serializationData, false);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка сериализация формы планировщика", ELogStatus.Information, false, true);
            }
        }

        /// <summary>
        /// Десериализация формы
        /// </summary>
        private void Deserializing()
        {
            // On any exception the month view keeps whatever selection it had, and the error is
            // logged.
            try
            {
                // Load reports false when no state has been saved under this form's Name.
                if (!Serializing_v2.Load(Name, out var serializationData))
                {
                    // With no saved state, the range is today through two days later, three days
                    // in all.
                    mvCalendar.SelectionStart = DateTime.Now;
                    mvCalendar.SelectionEnd = DateTime.Now.AddDays(2);
                    return;
                }

                // Start is set before end, as in the default branch. A saved state with no
                // FormScheduler throws here and ends up in the catch block.
                mvCalendar.SelectionStart = serializationData.FormScheduler.StartDate;
                mvCalendar.SelectionEnd = serializationData.FormScheduler.EndDate;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка десериализация формы планировщика.", ELogStatus.Information, false, true);
            }
        }

        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every key reaches the calendar. GetCurrentTask moves bsScheduler to the selected task
            // with a known ID, so F2 and Delete act on that task.
            GetCurrentTask(out var calendarItem);
            // The key then goes on to normal processing, and the base result is returned
            // unchanged.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Производит необходимые проверки с заданием
        /// </summary>
        /// <param name="scheduler"></param>
        /// <param name="item"></param>
        private void CheckTask(LormeVan.BusinesLogic.Scheduler scheduler, CalendarItem item)
        {
            // A TypeID outside the listed values leaves the item's color unchanged.
            switch ((ETypeTask)scheduler.TypeID)
            {
                // The cast relies on TypeID values matching ETypeTask members. The type menu
                // writes 1, 2 or 3 straight into TypeID, so each of those shows the color of the
                // member with that value.
                case ETypeTask.Task:
                    item.ApplyColor(Color.Gainsboro);
                    break;
                case ETypeTask.Call:
                    item.ApplyColor(Color.Red);
                    break;
                case ETypeTask.Email:
                    item.ApplyColor(Color.DarkOrange);
                    break;
                case ETypeTask.Meeting:
                    item.ApplyColor(Color.YellowGreen);
                    break;
                case ETypeTask.Other:
                    item.ApplyColor(Color.Tomato);
                    break;
            }

            // Status 1 marks a finished task and draws it with black hatching. Any other status
            // keeps the Pattern but hides it with a transparent color, so switching back to work
            // needs no pattern reset.
            if (scheduler.Status == 1)
            {
                item.Pattern = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
                item.PatternColor = Color.Black;
                return;
            }

            item.PatternColor = Color.Transparent;
        }

        /// <summary>
        /// Обновляет список заданий в календаре
        /// </summary>
        private void LoadTasks()
        {
            // The cache is rebuilt for every range change. cScheduler_LoadItems re-adds items from
            // it whenever the calendar asks for items again.
            schedulerItems.Clear();

            // Mono binds the new list at the old position before it moves, so the first task is made current.
            bsScheduler.Position = 0;
            // The time of day is dropped from both ends of the selection before the query.
            // Assigning DataSource replaces the whole list.
            bsScheduler.DataSource = LormeVan.BusinesLogic.Scheduler.GetTasks(mvCalendar.SelectionStart.Date, mvCalendar.SelectionEnd.Date, 0);

            // Iterating the binding source walks its list. Each element is cast to Scheduler.
            foreach (LormeVan.BusinesLogic.Scheduler scheduler in bsScheduler)
            {
                var item = new CalendarItem(cScheduler, scheduler.StartDate, scheduler.EndDate, scheduler.Name);
                // The ID is stored as a boxed int. The handlers read it back through ToString and
                // int.TryParse, so ID 57 becomes "57" and then 57 again.
                item.Tag = scheduler.ID;
                // Color and pattern are set before the item is shown, so its first paint already
                // matches its type and status.
                CheckTask(scheduler, item);

                schedulerItems.Add(item);

                // Only items that fall inside the calendar's visible range are added. The rest
                // stay in the cache until a later LoadItems call needs them.
                if (cScheduler.ViewIntersects(item))
                    cScheduler.Items.Add(item);
            }

            // Only the current task gets its lookups resolved here; other tasks get them on click
            // in cScheduler_ItemClick.
            if (bsScheduler.Current is LormeVan.BusinesLogic.Scheduler current)
            {
                current.Employee = current.Employee.GetUser();
                current.Table = current.Table.GetTable();
                current.Partner = current.Partner.Get();
            }
        }

        private void mvCalendar_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Tasks are loaded before the view range changes, so the LoadItems handler finds
                // the cache already filled. Any error is ignored and the previous view stays in
                // place.
                LoadTasks();
                // The view range is set in whole days, matching the dates used in the query above.
                cScheduler.SetViewRange(mvCalendar.SelectionStart.Date, mvCalendar.SelectionEnd.Date);
            }
            catch
            {
            }
        }

        private void cScheduler_ItemCreated(object sender, CalendarItemCancelEventArgs e)
        {
            // An item left with blank text is discarded, both as an event and from the calendar,
            // so no empty task is saved.
            if (string.IsNullOrWhiteSpace(e.Item.Text))
            {
                e.Cancel = true;
                cScheduler.Items.Remove(e.Item);
                return;
            }

            // The lookups are empty objects rather than null, so the later GetUser, GetTable and
            // Get calls in cScheduler_ItemClick have an object to call on.
            var scheduler = new LormeVan.BusinesLogic.Scheduler
            {
                Name = e.Item.Text,
                StartDate = e.Item.StartDate,
                EndDate = e.Item.EndDate,
                Employee = new LormeVan.BusinesLogic.User_v3(),
                Partner = new LormeVan.BusinesLogic.Partner_v3(),
                Table = new LormeVan.BusinesLogic.Table()
            };

            // If the save fails, the item is removed so the calendar never shows a task without a
            // stored ID.
            if (!scheduler.AddTask())
            {
                e.Cancel = true;
                cScheduler.Items.Remove(e.Item);
                return;
            }

            // The ID must be in the Tag before the item is used elsewhere, since every handler
            // finds the task through it.
            e.Item.Tag = scheduler.ID;
            CheckTask(scheduler, e.Item);
            // The task joins the binding list, so later clicks, date changes and edits can find it
            // by ID.
            bsScheduler.Add(scheduler);
        }

        /// <summary>
        /// The calendar raises this when it needs items for its view. Only cached items that
        /// intersect the view are added.
        /// </summary>
        private void cScheduler_LoadItems(object sender, CalendarLoadEventArgs e)
        {
            foreach (var item in schedulerItems)
            {
                if (cScheduler.ViewIntersects(item))
                    cScheduler.Items.Add(item);
            }
        }

        private void cScheduler_ItemClick(object sender, CalendarItemEventArgs e)
        {
            // The Tag holds the task ID; a missing or non-numeric Tag parses to 0, and 0 means the
            // item has no saved task.
            int.TryParse(e.Item.Tag?.ToString(), out int currentId);

            if (currentId == 0)
                return;

            // An ID not in the list gives a null task, and IndexOf(null) returns -1, so the check
            // below covers both a missing ID and a missing task.
            var scheduler = bsScheduler.List.OfType<LormeVan.BusinesLogic.Scheduler>().ToList().Find(f => f.ID == currentId);

            var index = bsScheduler.IndexOf(scheduler);

            if (index == -1)
                return;

            // Setting Position raises CurrentChanged, so the headings update here, before the
            // lookups below are replaced.
            bsScheduler.Position = index;

            // Employee, table and partner are loaded in full only when a task is selected, not for
            // every task in LoadTasks. ResetBindings(false) then pushes the new values to the
            // detail labels.
            scheduler.Employee = scheduler.Employee.GetUser();

            scheduler.Table = scheduler.Table.GetTable();

            scheduler.Partner = scheduler.Partner.Get();

            bsScheduler.ResetBindings(false);
        }

        private void cScheduler_ItemDeleting(object sender, CalendarItemCancelEventArgs e)
        {
            if (e.Item == null)
            {
                e.Cancel = true;
                return;
            }

            // Any answer other than Yes cancels the event, so the calendar keeps the item.
            if (MessageBox.Show(Lang.ВыДействительноХотитеУдалитьЗадачу, Lang.УдалениеЗадачи, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            var scheduler = (LormeVan.BusinesLogic.Scheduler)bsScheduler.Current;
            // Status 0 is how a task is marked deleted. This handler works on bsScheduler.Current,
            // which is set by the last selection or click.
            scheduler.Status = 0;

            if (!scheduler.UpdateTaskStatusType())
            {
                // Cancelling keeps the item on the calendar when the status could not be saved.
                e.Cancel = true;
                return;
            }

            // The task name fills the {0} slot of the localized warning text.
            ApplicationLog.AddWarning(Lang.ПользовательУдалилЗадачу0, scheduler.Name);
            // Removing the current task moves bsScheduler to another task or to none, and
            // CurrentChanged refreshes the headings.
            bsScheduler.Remove(scheduler);
        }

        /// <summary>
        /// Raised after the user drags or resizes an item. The ID comes from the item's Tag, as in
        /// the other handlers.
        /// </summary>
        private void cScheduler_ItemDatesChanged(object sender, CalendarItemEventArgs e)
        {
            int.TryParse(e.Item.Tag?.ToString(), out int taskId);

            if (taskId == 0)
                return;

            // The task held by bsScheduler takes the new dates, so an edit that follows opens them;
            // only the ID and the dates go to UpdateTaskDate.
            var scheduler = bsScheduler.List.OfType<LormeVan.BusinesLogic.Scheduler>().ToList().Find(f => f.ID == taskId);

            scheduler.StartDate = e.Item.StartDate;
            scheduler.EndDate = e.Item.EndDate;

            if (!scheduler.UpdateTaskDate())
                return;

            // A warning with the task name is written only after UpdateTaskDate succeeds.
            ApplicationLog.AddWarning(Lang.ПользовательИзменилРасписаниеЗадачи0, scheduler.Name);
        }

        /// <summary>
        /// The selected range is saved each time the form starts closing. Deserializing in Load
        /// restores it on the next open.
        /// </summary>
        private void FScheduler_FormClosing(object sender, FormClosingEventArgs e)
        {
            Serializing();
        }

        /// <summary>
        /// Raised after the user edits an item's text in place on the calendar.
        /// </summary>
        private void cScheduler_ItemTextEdited(object sender, CalendarItemCancelEventArgs e)
        {
            int.TryParse(e.Item.Tag?.ToString(), out int taskId);

            if (taskId == 0)
                return;

            // Only the ID and the new name are set before UpdateTaskName.
            var scheduler = new LormeVan.BusinesLogic.Scheduler();

            scheduler.ID = taskId;
            scheduler.Name = e.Item.Text;

            if (!scheduler.UpdateTaskName())
                return;

            // The log records the new name, because that is the only name this object holds.
            ApplicationLog.AddWarning(Lang.ПользовательИзменилИмяЗадачиНа0, scheduler.Name);
        }

        /// <summary>
        /// Определяет заполненное задание
        /// </summary>
        /// <param name="calendarItem">Текущее задание в календаре</param>
        /// <returns></returns>
        private bool GetCurrentTask(out CalendarItem calendarItem)
        {
            // Only the first selected item is considered. The method returns true only for an item
            // whose ID is found in the binding list, and then makes that task current.
            calendarItem = cScheduler.GetSelectedItems().FirstOrDefault();

            if (calendarItem == null)
                return false;

            int.TryParse(calendarItem.Tag?.ToString(), out int currentId);

            if (currentId == 0)
                return false;
            
            var scheduler = bsScheduler.List.OfType<LormeVan.BusinesLogic.Scheduler>().ToList().Find(f => f.ID == currentId);

            var index = bsScheduler.IndexOf(scheduler);

            if (index == -1)
                return false;

            bsScheduler.Position = index;

            return true;
        }

        /// <summary>
        /// The shared toggle for the "finish" and "return to work" menu item; cmsMain_Opening sets
        /// its text.
        /// </summary>
        private void tsmiStatus_Click(object sender, EventArgs e)
        {
            if (!GetCurrentTask(out var calendarItem))
                return;

            // Current is the task that GetCurrentTask has just positioned on.
            var scheduler = (LormeVan.BusinesLogic.Scheduler)bsScheduler.Current;
            // This toggles between 1 (finished) and 2 (in work). Any status other than 1 becomes
            // 1.
            scheduler.Status = scheduler.Status == 1 ? 2 : 1;

            // If the save fails, the calendar is not redrawn. The in-memory status has already
            // changed.
            if (!scheduler.UpdateTaskStatusType())
                return;

            // Going from status 2 to 1 adds black backward-diagonal hatching. Going from 1 to 2
            // makes the hatch color transparent.
            CheckTask(scheduler, calendarItem);
            cScheduler.Refresh();
        }

        private void cmsMain_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Everything except "new task" starts disabled and is enabled only when a task is
            // selected.
            tsmiEditTask.Enabled = false;
            tsmiRemoveTask.Enabled = false;
            tsmiTaskDone.Enabled = false;
            tsmiTaskType.Enabled = false;


            // Besides deciding what to enable, this makes the selected task current, so the menu's
            // click handlers act on it.
            if (!GetCurrentTask(out var calendarItem))
                return;

            var scheduler = (LormeVan.BusinesLogic.Scheduler)bsScheduler.Current;

            tsmiEditTask.Enabled = true;
            tsmiRemoveTask.Enabled = true;
            tsmiTaskDone.Enabled = true;
            tsmiTaskType.Enabled = true;

            // The same menu item finishes a task or returns it to work, depending on its status.
            tsmiTaskDone.Text = scheduler.Status == 1 ? Lang.ВернутьВРаботу : Lang.ЗавершитьЗадачу;
        }

        /// <summary>
        /// Shared by the toolbar button and the "new task" menu item.
        /// </summary>
        private void NewTask_Click(object sender, EventArgs e)
        {
            CreateTask();
        }

        /// <summary>
        /// Создаёт новое заданье в календаре
        /// </summary>
        private void CreateTask()
        {
            // Empty lookup objects give FTask something to fill in, as cScheduler_ItemCreated does
            // for tasks made on the calendar.
            var scheduler = new LormeVan.BusinesLogic.Scheduler
            {
                Employee = new LormeVan.BusinesLogic.User_v3(),
                Partner = new LormeVan.BusinesLogic.Partner_v3(),
                Table = new LormeVan.BusinesLogic.Table()
            };

            // If the dialog is not confirmed, nothing is added and the new Scheduler is dropped.
            using (var fTask = new FTask(scheduler))
            {
                if(fTask.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            // FTask has filled in the dates, name and ID by now. The new item goes into the cache
            // as well, so it survives later view changes.
            CalendarItem calendarItem = new CalendarItem(cScheduler, scheduler.StartDate, scheduler.EndDate, scheduler.Name);
            calendarItem.Tag = scheduler.ID;
            CheckTask(scheduler, calendarItem);
            schedulerItems.Add(calendarItem);

            if (cScheduler.ViewIntersects(calendarItem))
                cScheduler.Items.Add(calendarItem);

            // Add returns the new index, so the new task becomes current right away.
            bsScheduler.Position = bsScheduler.Add(scheduler);
            // Creation is logged with Add. Changes and deletions use AddWarning.
            ApplicationLog.Add(Lang.СозданаНоваяЗадача0, scheduler.Name);
            cScheduler.Refresh();
        }

        private void EditTask_Click(object sender, EventArgs e)
        {
            if (!GetCurrentTask(out var calendarItem))
                return;

            // FTask gets the same object that is held in the list, so its edits apply in place.
            var scheduler = (LormeVan.BusinesLogic.Scheduler)bsScheduler.Current;

            using (var fTask = new FTask(scheduler))
            {
                if (fTask.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            // The detail labels are refreshed after the dialog changes the task in place. The item
            // text is copied by hand because the calendar item is not bound.
            bsScheduler.ResetBindings(false);
            // The dialog may change the type or status, so the color and hatching are applied
            // again.
            CheckTask(scheduler, calendarItem);
            calendarItem.Text = scheduler.Name;
            cScheduler.Refresh();
        }

        /// <summary>
        /// Works from the clicked item's Tag and does not move bsScheduler's position.
        /// ResetBindings therefore refreshes the labels for whichever task is already current.
        /// </summary>
        private void cScheduler_ItemDoubleClick(object sender, CalendarItemEventArgs e)
        {

            int.TryParse(e.Item.Tag?.ToString(), out int currentId);

            if (currentId == 0)
                return;

            var scheduler = bsScheduler.List.OfType<LormeVan.BusinesLogic.Scheduler>().ToList().Find(f => f.ID == currentId);

            // Null when the ID is not in the list, for example after the task was removed.
            if (scheduler == null)
                return;

            using (var fTask = new FTask(scheduler))
            {
                if (fTask.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            // The dialog edits the same object that is in the list, so resetting the bindings is
            // enough to show the changes.
            bsScheduler.ResetBindings(false);
            // The item text is copied by hand, as in EditTask_Click.
            e.Item.Text = scheduler.Name;
            cScheduler.Refresh();
        }

        private void tsmiRemoveTask_Click(object sender, EventArgs e)
        {
            if (!GetCurrentTask(out var calendarItem))
                return;

            if (MessageBox.Show(Lang.ВыДействительноХотитеУдалитьЗадачу, Lang.УдалениеЗадачи, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Current is the task GetCurrentTask matched to the selected item.
            var scheduler = (LormeVan.BusinesLogic.Scheduler)bsScheduler.Current;
            // Status 0 marks the task deleted. Unlike cScheduler_ItemDeleting, this menu path
            // removes the calendar item itself.
            scheduler.Status = 0;

            if (!scheduler.UpdateTaskStatusType())
                return;

            // The item is removed from the calendar only after the status update succeeds.
            cScheduler.Items.Remove(calendarItem);
            ApplicationLog.AddWarning(Lang.ПользовательУдалилЗадачу0, scheduler.Name);

            bsScheduler.Remove(scheduler);
        }

        private void ChangeTaskType_Click(object sender, EventArgs e)
        {
            if (!GetCurrentTask(out var calendarItem))
                return;

            // The designer wires only the three type subitems to this handler, so sender is one of
            // them.
            var toolStripMenuItem = (ToolStripMenuItem)sender;

            // The menu item Tags hold the type IDs ("1", "2", "3"). A missing or non-numeric Tag
            // gives 0 and changes nothing.
            int.TryParse(toolStripMenuItem.Tag?.ToString(), out int idType);

            if (idType == 0)
                return;

            var scheduler = (LormeVan.BusinesLogic.Scheduler)bsScheduler.Current;
            // TypeID is changed before the save and goes through the same UpdateTaskStatusType
            // call that status changes use.
            scheduler.TypeID = idType;

            if (!scheduler.UpdateTaskStatusType())
                return;

            // For example, choosing the item tagged "2" sets TypeID 2 and recolors the item with
            // the color CheckTask gives that value.
            CheckTask(scheduler, calendarItem);

            // The log text takes the task name and the chosen menu text, for example "Важная".
            ApplicationLog.AddWarning(Lang.ПользовательИзменилТипЗадачи0На1, scheduler.Name, toolStripMenuItem.Text);
            cScheduler.Refresh();
        }

        private void bshgShowHide_Click(object sender, EventArgs e)
        {
            // Layout is suspended so the width, header side and arrow change together in one
            // layout pass.
            tlpForm.SuspendLayout();

            if (!khgCalendar.Collapsed)
            {
                // 40 leaves room for the header only. 200 restores the designer width of the
                // column.
                tlpForm.ColumnStyles[0].Width = 40;
                khgCalendar.HeaderPositionPrimary = Krypton.Toolkit.VisualOrientation.Right;
                bshgShowHide.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
                bshgShowHide.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
                khgCalendar.Collapsed = true;
            }
            else
            {
                tlpForm.ColumnStyles[0].Width = 200;
                khgCalendar.HeaderPositionPrimary = Krypton.Toolkit.VisualOrientation.Top;
                bshgShowHide.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
                bshgShowHide.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
                khgCalendar.Collapsed = false;
            }

            // ResumeLayout runs the layout pass that was held back, using the new column width and
            // header side.
            tlpForm.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns cmsMain, which was created with it as container, so disposing it
            // also disposes the menu.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created controls. The four task labels are data-bound in FScheduler_Load, and
        /// the group boxes receive headings from BsScheduler_CurrentChanged.
        /// </summary>
        private Krypton.Toolkit.KryptonButton kbCreateTask;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpDetails;
        private System.Windows.Forms.Label lblTaskTable;
        private System.Windows.Forms.Label lblTaskPartner;
        private Krypton.Toolkit.KryptonGroupBox kgbTaskWithDescription;
        private System.Windows.Forms.Label lblTaskDescription;
        private Krypton.Toolkit.KryptonGroupBox kgbTable;
        private Krypton.Toolkit.KryptonGroupBox kgbPartner;
        private Krypton.Toolkit.KryptonGroupBox kgbEmployee;
        private System.Windows.Forms.Label lblTaskEmployee;
        private Krypton.Toolkit.KryptonGroup kgDetails;
        private Krypton.Toolkit.KryptonGroup kgScheduler;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private Krypton.Toolkit.KryptonHeaderGroup khgCalendar;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgShowHide;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private ToolStripMenuItem tsmiTaskBasic;
        private ToolStripMenuItem tsmiTaskInformation;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem tsmiTaskDone;
        private ToolStripSeparator toolStripMenuItem3;

        /// <summary>
        /// Builds the layout: the month view in a collapsible left column, and the calendar above
        /// the detail panel on the right. It wires every calendar, menu, button and form event
        /// handled above. The type menu items carry the Tags "1" to "3" that ChangeTaskType_Click
        /// reads.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FScheduler));
            kgScheduler = new Krypton.Toolkit.KryptonGroup();
            cScheduler = new WindowsFormsCalendar.Calendar();
            cmsMain = new ContextMenuStrip(components);
            tsmiAddTask = new ToolStripMenuItem();
            tsmiEditTask = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripSeparator();
            tsmiTaskDone = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            tsmiTaskType = new ToolStripMenuItem();
            tsmiTaskBasic = new ToolStripMenuItem();
            tsmiTypeImportant = new ToolStripMenuItem();
            tsmiTaskInformation = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            tsmiRemoveTask = new ToolStripMenuItem();
            mvCalendar = new WindowsFormsCalendar.MonthView();
            tlpForm = new TableLayoutPanel();
            tlpMain = new TableLayoutPanel();
            tlpDetails = new TableLayoutPanel();
            kgbTable = new Krypton.Toolkit.KryptonGroupBox();
            lblTaskTable = new Label();
            kgbTaskWithDescription = new Krypton.Toolkit.KryptonGroupBox();
            lblTaskDescription = new Label();
            kgbPartner = new Krypton.Toolkit.KryptonGroupBox();
            lblTaskPartner = new Label();
            kgbEmployee = new Krypton.Toolkit.KryptonGroupBox();
            lblTaskEmployee = new Label();
            flpTop = new FlowLayoutPanel();
            kbCreateTask = new Krypton.Toolkit.KryptonButton();
            khgCalendar = new Krypton.Toolkit.KryptonHeaderGroup();
            bshgShowHide = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            kgDetails = new Krypton.Toolkit.KryptonGroup();
            ((System.ComponentModel.ISupportInitialize)kgScheduler).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgScheduler.Panel).BeginInit();
            kgScheduler.Panel.SuspendLayout();
            kgScheduler.SuspendLayout();
            cmsMain.SuspendLayout();
            tlpForm.SuspendLayout();
            tlpMain.SuspendLayout();
            tlpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbTable).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbTable.Panel).BeginInit();
            kgbTable.Panel.SuspendLayout();
            kgbTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbTaskWithDescription).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbTaskWithDescription.Panel).BeginInit();
            kgbTaskWithDescription.Panel.SuspendLayout();
            kgbTaskWithDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbPartner).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbPartner.Panel).BeginInit();
            kgbPartner.Panel.SuspendLayout();
            kgbPartner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgbEmployee).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgbEmployee.Panel).BeginInit();
            kgbEmployee.Panel.SuspendLayout();
            kgbEmployee.SuspendLayout();
            flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)khgCalendar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)khgCalendar.Panel).BeginInit();
            khgCalendar.Panel.SuspendLayout();
            khgCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgDetails.Panel).BeginInit();
            kgDetails.Panel.SuspendLayout();
            kgDetails.SuspendLayout();
            SuspendLayout();
            // 
            // kgScheduler
            // 
            kgScheduler.Dock = DockStyle.Fill;
            kgScheduler.Location = new Point(0, 0);
            kgScheduler.Margin = new Padding(0, 0, 0, 3);
            // 
            // kgScheduler.Panel
            // 
            kgScheduler.Panel.Controls.Add(cScheduler);
            kgScheduler.Size = new Size(588, 309);
            kgScheduler.StateCommon.Border.Rounding = 4F;
            kgScheduler.TabIndex = 0;
            // 
            // cScheduler
            // 
            cScheduler.AutoScroll = true;
            cScheduler.AutoScrollMargin = new Size(20, 20);
            cScheduler.CalendarTimeFormat = CalendarTimeFormat.FullTime;
            cScheduler.ContextMenuStrip = cmsMain;
            cScheduler.Dock = DockStyle.Fill;
            cScheduler.FirstDayOfWeek = DayOfWeek.Monday;
            cScheduler.Font = new Font("Segoe UI", 9F);
            cScheduler.ItemsBackgroundColor = Color.RoyalBlue;
            cScheduler.ItemsFont = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            cScheduler.ItemsForeColor = Color.Black;
            cScheduler.ItemsTimeFormat = "HH:mm";
            cScheduler.Location = new Point(0, 0);
            cScheduler.Name = "cScheduler";
            cScheduler.Scrollbars = CalendarScrollBars.Vertical;
            cScheduler.Size = new Size(584, 305);
            cScheduler.TabIndex = 1;
            cScheduler.LoadItems += cScheduler_LoadItems;
            cScheduler.ItemCreated += cScheduler_ItemCreated;
            cScheduler.ItemDeleting += cScheduler_ItemDeleting;
            cScheduler.ItemTextEdited += cScheduler_ItemTextEdited;
            cScheduler.ItemDatesChanged += cScheduler_ItemDatesChanged;
            cScheduler.ItemClick += cScheduler_ItemClick;
            cScheduler.ItemDoubleClick += cScheduler_ItemDoubleClick;
            // 
            // cmsMain
            // 
            cmsMain.Font = new Font("Segoe UI", 9F);
            cmsMain.ImageScalingSize = new Size(20, 20);
            cmsMain.Items.AddRange(new ToolStripItem[] { tsmiAddTask, tsmiEditTask, toolStripMenuItem3, tsmiTaskDone, toolStripMenuItem1, tsmiTaskType, toolStripMenuItem2, tsmiRemoveTask });
            cmsMain.Name = "cmsMain";
            cmsMain.Size = new Size(179, 152);
            cmsMain.Opening += cmsMain_Opening;
            // 
            // tsmiAddTask
            // 
            tsmiAddTask.Image = LorbeTor.Properties.Resources.Add24;
            tsmiAddTask.Name = "tsmiAddTask";
            tsmiAddTask.Size = new Size(178, 26);
            tsmiAddTask.Text = "Новая задача";
            tsmiAddTask.Click += NewTask_Click;
            // 
            // tsmiEditTask
            // 
            tsmiEditTask.Image = LorbeTor.Properties.Resources.DocumentEdit;
            tsmiEditTask.Name = "tsmiEditTask";
            tsmiEditTask.Size = new Size(178, 26);
            tsmiEditTask.Text = "Изменить задачу";
            tsmiEditTask.Click += EditTask_Click;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(175, 6);
            // 
            // tsmiTaskDone
            // 
            tsmiTaskDone.Name = "tsmiTaskDone";
            tsmiTaskDone.Size = new Size(178, 26);
            tsmiTaskDone.Text = "Завершить задачу";
            tsmiTaskDone.Click += tsmiStatus_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(175, 6);
            // 
            // tsmiTaskType
            // 
            tsmiTaskType.DropDownItems.AddRange(new ToolStripItem[] { tsmiTaskBasic, tsmiTypeImportant, tsmiTaskInformation });
            tsmiTaskType.Image = LorbeTor.Properties.Resources.Options;
            tsmiTaskType.Name = "tsmiTaskType";
            tsmiTaskType.Size = new Size(178, 26);
            tsmiTaskType.Text = "Тип";
            // 
            // tsmiTaskBasic
            // 
            tsmiTaskBasic.Name = "tsmiTaskBasic";
            tsmiTaskBasic.Size = new Size(152, 26);
            tsmiTaskBasic.Tag = "1";
            tsmiTaskBasic.Text = "Обычная";
            tsmiTaskBasic.Click += ChangeTaskType_Click;
            // 
            // tsmiTypeImportant
            // 
            tsmiTypeImportant.Image = LorbeTor.Properties.Resources.FavoritesDarkOrange48;
            tsmiTypeImportant.Name = "tsmiTypeImportant";
            tsmiTypeImportant.Size = new Size(152, 26);
            tsmiTypeImportant.Tag = "2";
            tsmiTypeImportant.Text = "Важная";
            tsmiTypeImportant.Click += ChangeTaskType_Click;
            // 
            // tsmiTaskInformation
            // 
            tsmiTaskInformation.Image = LorbeTor.Properties.Resources.btnAbout;
            tsmiTaskInformation.Name = "tsmiTaskInformation";
            tsmiTaskInformation.Size = new Size(152, 26);
            tsmiTaskInformation.Tag = "3";
            tsmiTaskInformation.Text = "Информация";
            tsmiTaskInformation.Click += ChangeTaskType_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(175, 6);
            // 
            // tsmiRemoveTask
            // 
            tsmiRemoveTask.Image = LorbeTor.Properties.Resources.ClearTable;
            tsmiRemoveTask.Name = "tsmiRemoveTask";
            tsmiRemoveTask.Size = new Size(178, 26);
            tsmiRemoveTask.Text = "Удалить задачу";
            tsmiRemoveTask.Click += tsmiRemoveTask_Click;
            // 
            // mvCalendar
            // 
            mvCalendar.ArrowsColor = SystemColors.Window;
            mvCalendar.ArrowsSelectedColor = Color.Gold;
            mvCalendar.DayBackgroundColor = Color.Empty;
            mvCalendar.DayGrayedText = SystemColors.GrayText;
            mvCalendar.DaySelectedBackgroundColor = SystemColors.Highlight;
            mvCalendar.DaySelectedColor = SystemColors.WindowText;
            mvCalendar.DaySelectedTextColor = SystemColors.HighlightText;
            mvCalendar.Dock = DockStyle.Fill;
            mvCalendar.FirstDayOfWeek = DayOfWeek.Monday;
            mvCalendar.ItemPadding = new Padding(2);
            mvCalendar.Location = new Point(0, 0);
            mvCalendar.MonthTitleColor = SystemColors.ActiveCaption;
            mvCalendar.MonthTitleColorInactive = SystemColors.InactiveCaption;
            mvCalendar.MonthTitleTextColor = SystemColors.ActiveCaptionText;
            mvCalendar.MonthTitleTextColorInactive = SystemColors.InactiveCaptionText;
            mvCalendar.Name = "mvCalendar";
            mvCalendar.Size = new Size(190, 413);
            mvCalendar.TabIndex = 0;
            mvCalendar.TodayBorderColor = Color.Maroon;
            mvCalendar.SelectionChanged += mvCalendar_SelectionChanged;
            // 
            // tlpForm
            // 
            tlpForm.ColumnCount = 2;
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpForm.Controls.Add(tlpMain, 1, 1);
            tlpForm.Controls.Add(flpTop, 0, 0);
            tlpForm.Controls.Add(khgCalendar, 0, 1);
            tlpForm.Dock = DockStyle.Fill;
            tlpForm.Location = new Point(3, 0);
            tlpForm.Name = "tlpForm";
            tlpForm.RowCount = 2;
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpForm.Size = new Size(794, 507);
            tlpForm.TabIndex = 2;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpMain.Controls.Add(kgScheduler, 0, 0);
            tlpMain.Controls.Add(kgDetails, 0, 1);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(203, 53);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 139F));
            tlpMain.Size = new Size(588, 451);
            tlpMain.TabIndex = 0;
            // 
            // tlpDetails
            // 
            tlpDetails.BackColor = Color.Transparent;
            tlpDetails.ColumnCount = 3;
            tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33332F));
            tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tlpDetails.Controls.Add(kgbTable, 2, 1);
            tlpDetails.Controls.Add(kgbTaskWithDescription, 0, 0);
            tlpDetails.Controls.Add(kgbPartner, 1, 1);
            tlpDetails.Controls.Add(kgbEmployee, 0, 1);
            tlpDetails.Dock = DockStyle.Fill;
            tlpDetails.Location = new Point(0, 0);
            tlpDetails.Margin = new Padding(0);
            tlpDetails.Name = "tlpDetails";
            tlpDetails.RowCount = 2;
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            tlpDetails.Size = new Size(584, 135);
            tlpDetails.TabIndex = 2;
            // 
            // kgbTable
            // 
            kgbTable.Dock = DockStyle.Fill;
            kgbTable.Location = new Point(391, 85);
            // 
            // kgbTable.Panel
            // 
            kgbTable.Panel.Controls.Add(lblTaskTable);
            kgbTable.Size = new Size(190, 47);
            kgbTable.TabIndex = 0;
            kgbTable.Values.Heading = "Стол";
            // 
            // lblTaskTable
            // 
            lblTaskTable.Dock = DockStyle.Fill;
            lblTaskTable.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblTaskTable.Location = new Point(0, 0);
            lblTaskTable.Margin = new Padding(0, 2, 0, 0);
            lblTaskTable.Name = "lblTaskTable";
            lblTaskTable.Size = new Size(186, 23);
            lblTaskTable.TabIndex = 9;
            lblTaskTable.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // kgbTaskWithDescription
            // 
            tlpDetails.SetColumnSpan(kgbTaskWithDescription, 3);
            kgbTaskWithDescription.Dock = DockStyle.Fill;
            kgbTaskWithDescription.Location = new Point(3, 3);
            // 
            // kgbTaskWithDescription.Panel
            // 
            kgbTaskWithDescription.Panel.Controls.Add(lblTaskDescription);
            kgbTaskWithDescription.Size = new Size(578, 76);
            kgbTaskWithDescription.TabIndex = 1;
            kgbTaskWithDescription.Values.Heading = "Задача";
            // 
            // lblTaskDescription
            // 
            lblTaskDescription.BackColor = Color.Transparent;
            lblTaskDescription.Dock = DockStyle.Fill;
            lblTaskDescription.Location = new Point(0, 0);
            lblTaskDescription.Margin = new Padding(0);
            lblTaskDescription.Name = "lblTaskDescription";
            lblTaskDescription.Size = new Size(574, 52);
            lblTaskDescription.TabIndex = 1;
            // 
            // kgbPartner
            // 
            kgbPartner.Dock = DockStyle.Fill;
            kgbPartner.Location = new Point(197, 85);
            // 
            // kgbPartner.Panel
            // 
            kgbPartner.Panel.Controls.Add(lblTaskPartner);
            kgbPartner.Size = new Size(188, 47);
            kgbPartner.TabIndex = 0;
            kgbPartner.Values.Heading = "Партнёр";
            // 
            // lblTaskPartner
            // 
            lblTaskPartner.Dock = DockStyle.Fill;
            lblTaskPartner.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblTaskPartner.Location = new Point(0, 0);
            lblTaskPartner.Margin = new Padding(0, 2, 0, 0);
            lblTaskPartner.Name = "lblTaskPartner";
            lblTaskPartner.Size = new Size(184, 23);
            lblTaskPartner.TabIndex = 7;
            lblTaskPartner.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // kgbEmployee
            // 
            kgbEmployee.Dock = DockStyle.Fill;
            kgbEmployee.Location = new Point(3, 85);
            // 
            // kgbEmployee.Panel
            // 
            kgbEmployee.Panel.Controls.Add(lblTaskEmployee);
            kgbEmployee.Size = new Size(188, 47);
            kgbEmployee.TabIndex = 2;
            kgbEmployee.Values.Heading = "Сотрудник";
            // 
            // lblTaskEmployee
            // 
            lblTaskEmployee.BackColor = Color.Transparent;
            lblTaskEmployee.Dock = DockStyle.Fill;
            lblTaskEmployee.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblTaskEmployee.Location = new Point(0, 0);
            lblTaskEmployee.Margin = new Padding(0);
            lblTaskEmployee.Name = "lblTaskEmployee";
            lblTaskEmployee.Size = new Size(184, 23);
            lblTaskEmployee.TabIndex = 5;
            lblTaskEmployee.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // flpTop
            // 
            flpTop.BackColor = Color.Transparent;
            tlpForm.SetColumnSpan(flpTop, 2);
            flpTop.Controls.Add(kbCreateTask);
            flpTop.Dock = DockStyle.Fill;
            flpTop.Location = new Point(0, 0);
            flpTop.Margin = new Padding(0);
            flpTop.Name = "flpTop";
            flpTop.Size = new Size(794, 50);
            flpTop.TabIndex = 25;
            // 
            // kbCreateTask
            // 
            kbCreateTask.Cursor = Cursors.Hand;
            kbCreateTask.Location = new Point(3, 3);
            kbCreateTask.Name = "kbCreateTask";
            kbCreateTask.OverrideDefault.Back.Color1 = Color.White;
            kbCreateTask.OverrideDefault.Back.Color2 = Color.White;
            kbCreateTask.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbCreateTask.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbCreateTask.Size = new Size(200, 44);
            kbCreateTask.StateCommon.Back.Color1 = Color.White;
            kbCreateTask.StateCommon.Back.Color2 = Color.White;
            kbCreateTask.StateCommon.Border.Color1 = Color.Gainsboro;
            kbCreateTask.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbCreateTask.StateCommon.Border.Rounding = 20F;
            kbCreateTask.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            kbCreateTask.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbCreateTask.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbCreateTask.StateTracking.Back.Color1 = Color.Transparent;
            kbCreateTask.StateTracking.Border.Color1 = Color.DarkOrange;
            kbCreateTask.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbCreateTask.StateTracking.Border.Rounding = 20F;
            kbCreateTask.TabIndex = 23;
            kbCreateTask.Tag = "1";
            kbCreateTask.ToolTipValues.Description = "[F9]";
            kbCreateTask.ToolTipValues.EnableToolTips = true;
            kbCreateTask.ToolTipValues.Heading = "Новая задача";
            kbCreateTask.ToolTipValues.Image = (Image)resources.GetObject("resource.Image");
            kbCreateTask.Values.DropDownArrowColor = Color.Empty;
            kbCreateTask.Values.Image = (Image)resources.GetObject("kbCreateTask.Values.Image");
            kbCreateTask.Values.Text = "Новая задача";
            kbCreateTask.Click += NewTask_Click;
            // 
            // khgCalendar
            // 
            khgCalendar.AutoCollapseArrow = false;
            khgCalendar.ButtonSpecs.Add(bshgShowHide);
            khgCalendar.Dock = DockStyle.Fill;
            khgCalendar.HeaderVisibleSecondary = false;
            khgCalendar.Location = new Point(3, 53);
            // 
            // khgCalendar.Panel
            // 
            khgCalendar.Panel.Controls.Add(mvCalendar);
            khgCalendar.Size = new Size(194, 451);
            khgCalendar.StateCommon.Border.Rounding = 4F;
            khgCalendar.StateCommon.HeaderPrimary.Content.ShortText.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            khgCalendar.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            khgCalendar.TabIndex = 0;
            khgCalendar.ValuesPrimary.Heading = "Календарь";
            khgCalendar.ValuesPrimary.Image = (Image)resources.GetObject("khgCalendar.ValuesPrimary.Image");
            // 
            // bshgShowHide
            // 
            bshgShowHide.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            bshgShowHide.UniqueName = "280204eb56134141ad6e96ed087c6447";
            bshgShowHide.Click += bshgShowHide_Click;
            // 
            // kgDetails
            // 
            kgDetails.Dock = DockStyle.Fill;
            kgDetails.Location = new Point(0, 312);
            kgDetails.Margin = new Padding(0);
            // 
            // kgDetails.Panel
            // 
            kgDetails.Panel.Controls.Add(tlpDetails);
            kgDetails.Size = new Size(588, 139);
            kgDetails.StateCommon.Border.Rounding = 4F;
            kgDetails.TabIndex = 1;
            // 
            // FScheduler
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 510);
            Controls.Add(tlpForm);
            Font = new Font("Segoe UI", 9F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "FScheduler";
            Padding = new Padding(3, 0, 3, 3);
            Text = "Планировщик";
            FormClosing += FScheduler_FormClosing;
            Load += FScheduler_Load;
            ((System.ComponentModel.ISupportInitialize)kgScheduler.Panel).EndInit();
            kgScheduler.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgScheduler).EndInit();
            kgScheduler.ResumeLayout(false);
            cmsMain.ResumeLayout(false);
            tlpForm.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            tlpDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbTable.Panel).EndInit();
            kgbTable.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbTable).EndInit();
            kgbTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbTaskWithDescription.Panel).EndInit();
            kgbTaskWithDescription.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbTaskWithDescription).EndInit();
            kgbTaskWithDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbPartner.Panel).EndInit();
            kgbPartner.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbPartner).EndInit();
            kgbPartner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbEmployee.Panel).EndInit();
            kgbEmployee.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgbEmployee).EndInit();
            kgbEmployee.ResumeLayout(false);
            flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)khgCalendar.Panel).EndInit();
            khgCalendar.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)khgCalendar).EndInit();
            khgCalendar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgDetails.Panel).EndInit();
            kgDetails.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgDetails).EndInit();
            kgDetails.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
