/*
 * Collects report filter values in public fields for the caller. The constructor sets defaults and
 * the role lock. Load runs BuildFilters to size the rows, then GetData to copy the fields into the
 * labels and shortcut buttons. Each value label opens a picker (FCalendar, FDictionaryBig or
 * FDictionaryGroups), and an OK pick updates both the field and its label. The date handlers and
 * the six shortcut buttons all work on dtStart and dtEnd, and checking a shortcut rewrites a date
 * through chbDays_CheckedChanged. OK copies the user checkbox into isUser and closes with
 * DialogResult.OK; Cancel closes through the button's own DialogResult.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using LormeVan.BusinesLogic;
using LormeVan.Resources;
using System.Collections.Generic;
using LormeVan.UI.Components;
using LormeVan.UI;

namespace LormeVan.UI.Reports
{
    /// <summary>
    /// Touch filter dialog for front-office reports. The caller reads the public fields after
    /// ShowDialog returns. The pickers write those fields as soon as a value is chosen, so after
    /// Cancel they may already differ from what the caller set; only the OK result marks them as
    /// confirmed.
    /// </summary>
    public class FReportFrontFilter : Form
    {
        /// <summary>
        /// The start day. Its date part drives the shortcut buttons and gives the time pickers
        /// their date. It may also carry a time of day from DateTime.Now or the calendar, and the
        /// start/end comparisons count that time.
        /// </summary>
        public DateTime dtStart;
        public DateTime dtEnd;
        /// <summary>
        /// Held as "HH:mm" text, apart from dtStart. The time click handlers parse it by fixed
        /// character positions, so any other format breaks them.
        /// </summary>
        public String dtStartTime;
        public String dtEndTime;
        /// <summary>
        /// A comma-separated list of goods group IDs. Empty or whitespace means all groups, and the
        /// label then shows the all-groups text.
        /// </summary>
        public String goodGroupID;
        /// <summary>
        /// Not set by the constructor, so it stays 0 unless the caller or the user picker sets it.
        /// </summary>
        public int usersID;
        /// <summary>
        /// Written back from the checkbox only when OK is pressed. GetData pushes it into the
        /// checkbox during Load.
        /// </summary>
        public Boolean isUser;
        /// <summary>
        /// The constructor replaces the setting value with the ID of an object found in
        /// TeltaRexData.Objects.
        /// </summary>
        public int objectsID;
        /// <summary>
        /// Starts at 0. Only the caller or the partner picker changes it.
        /// </summary>
        public int partnerID;
        /// <summary>
        /// When null, every filter row is shown. Otherwise the template's Filters list decides
        /// which rows BuildFilters opens.
        /// </summary>
        private Template template;

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// An eleven-row, four-column grid. BuildFilters addresses its RowStyles by index, so the
        /// row order is part of the code's contract.
        /// </summary>
        private TableLayoutPanel tlpFilters;
        private Label lblDateStartTxt;
        private Label lblTimeStartTxt;
        private Label lblDateEndTxt;
        private Label lblTimeEndTxt;
        private Label lblGoodGroupTxt;
        private Label lblUsers;
        private Label lblGoodGroup;
        private Label lblTimeEnd;
        private Label lblDateEnd;
        private Label lblTimeStart;
        private Label lblDateStart;
        private Label lblObjects;
        private Label lblObjectTxt;
        private Panel pBottom;
        /// <summary>
        /// This button has no DialogResult of its own, so btnPrint_Click sets the form's result.
        /// </summary>
        private ButtonNotFocus btnPrint;
        /// <summary>
        /// Its DialogResult of Cancel closes the modal form with no handler, and isUser is not
        /// read.
        /// </summary>
        private Button btnCancel;
        /// <summary>
        /// A CheckBox drawn as a button that also captions the user row. Its checked state becomes
        /// isUser only on OK.
        /// </summary>
        private CheckBox lblUserTxt;
        /// <summary>
        /// These six shortcut buttons, three for each date, all share chbDays_CheckedChanged, which
        /// tells them apart by Name.
        /// </summary>
        private CheckBox chbYesterdayStart;
        private CheckBox chbTomorrowEnd;
        private CheckBox chbTodayEnd;
        private CheckBox chbYesterdayEnd;
        private CheckBox chbTomorrowStart;
        private CheckBox chbTodayStart;
        private Label lblPartner;
        private Label lblPartnerTxt;

        /// <summary>
        /// Defaults cover the whole current day, 00:00 to 23:59, with no goods group and the user
        /// filter on. The object comes from the ObjectFrontDefault setting; if no loaded object has
        /// that ID, the first loaded object is used instead. Callers may overwrite any public field
        /// between construction and ShowDialog, because labels are filled only in Load.
        /// </summary>
        public FReportFrontFilter(Template template = null)
        {
            // Both dates hold the current moment, time of day included. Only the two time strings
            // below carry the 00:00 to 23:59 range.
            dtStart = DateTime.Now;
            dtEnd = DateTime.Now;
            dtStartTime = "00:00";
            dtEndTime = "23:59";
            goodGroupID = string.Empty;
            isUser = true;
            // This setting value is only a candidate. The next two lines replace it with the ID of
            // the matching loaded object, or of the first object.
            objectsID = CurrentSettings_v2.ToSetting("ObjectFrontDefault");
            Object_v3 objectFrontDefault_v3 = TeltaRexData.Objects.FirstOrDefault(o => o.ID == objectsID);
            objectsID = objectFrontDefault_v3 == null ? TeltaRexData.Objects.FirstOrDefault().ID : objectFrontDefault_v3.ID;
            this.template = template;
            // This must come before the role check, because that check writes to lblUsers and
            // lblUserTxt, which are created here.
            InitializeComponent();
            // Users who are neither SuperUser nor Admin get the user checkbox locked in the
            // checked state, which limits them to their own data.
            if (CurrentSettings_v2.ActiveUser.Role != ERoleName.Поддержка && CurrentSettings_v2.ActiveUser.Role != ERoleName.Администратор)
            {
                isUser = true;
                lblUsers.Enabled = false;
                lblUserTxt.Enabled = false;
                lblUserTxt.Checked = true;
            }
            else
            {
                // For admins this state is temporary: GetData copies isUser into the box during
                // Load, so the box shows whatever the caller left in isUser.
                lblUserTxt.Checked = false;
            }
        }
        /// <summary>
        /// A cancelled pick keeps the previous user. A usersID of 0 means none was picked, and
        /// GetData then leaves the designer text in place.
        /// </summary>
        private void lblUsers_Click(object sender, EventArgs e)
        {
            User_v3 User_v3 = new User_v3();
            // The using block disposes the picker both after a cancel and after a pick.
            using (FDictionaryBig fd = new FDictionaryBig(ECodeDataType.Users))
            {
                if (fd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The explicit cast throws if selectedItem is not a User_v3.
                User_v3 = (User_v3)fd.selectedItem;
                lblUsers.Text = User_v3.DisplayName;
                usersID = User_v3.ID;
            }
        }
        /// <summary>
        /// With no template, every control is shown. With a template, all rows collapse to height 0
        /// and only rows for the listed filter types reopen. Row map: 0 start shortcuts, 1 start
        /// date, 2 start time, 3 end shortcuts, 4 end date, 5 end time, 6 goods group, 7 user, 8
        /// object, 9 partner, 10 buttons. The indices below depend on this order, so adding a
        /// designer row shifts them all.
        /// </summary>
        private void BuildFilters(int queryIndex = 0)
        {
            int row = 0;
            if (template == null)
            {
                // Only visibility changes on this path. Row heights keep their designer
                // percentages, so every row takes space.
                foreach (Control control in tlpFilters.Controls)
                    control.Visible = true;
                // GetData never writes the date or time labels, so this is where they are filled
                // at Load. The format gives a two-digit day, the full month name and a four-digit
                // year in the current culture.
                lblDateStart.Text = dtStart.ToString("dd MMMM yyyy");
                lblDateEnd.Text = dtEnd.ToString("dd MMMM yyyy");
                lblTimeStart.Text = dtStartTime;
                lblTimeEnd.Text = dtEndTime;
            }
            else
            {
                TeltaRexBindingList<TemplateFilters> TemplateFiltersList = template.Filters;
                // Each row, the button row included, goes to 0 first, so only the rows reopened
                // below take any space.
                foreach (System.Windows.Forms.RowStyle row1 in tlpFilters.RowStyles)
                {
                    row1.Height = 0;
                }
                // Collapsing every row also collapsed the button row, so it is restored here to
                // its designer height of 60.
                tlpFilters.RowStyles[tlpFilters.RowCount - 1].Height = 60;
                foreach (TemplateFilters TemplateFilter in TemplateFiltersList)
                {
                    // Filter types without a case leave their rows collapsed. The shortcut
                    // checkboxes are never hidden; they vanish only because rows 0 and 3 stay at
                    // height 0.
                    switch ((EFilterType)TemplateFilter.Type)
                    {

                        case EFilterType.StartDateType:
                            {
                                lblDateStart.Visible = true;
                                lblDateStartTxt.Visible = true;
                                // The row span is set again so the caption covers both the
                                // shortcut row and the date row, the two halves opened just below.
                                tlpFilters.SetRowSpan(lblDateStartTxt, 2);
                                // The two halves of a date block add up to 14.3, about the 14.29
                                // of one single row.
                                tlpFilters.RowStyles[0].Height = 7.15F;
                                tlpFilters.RowStyles[1].Height = 7.15F;
                                lblDateStart.Text = dtStart.ToString("dd MMMM yyyy");
                                row += 1;
                                break;
                            }

                        case EFilterType.EndDateType:
                            {
                                lblDateEnd.Visible = true;
                                lblDateEndTxt.Visible = true;
                                tlpFilters.SetRowSpan(lblDateEndTxt, 2);
                                tlpFilters.RowStyles[3].Height = 7.15F;
                                tlpFilters.RowStyles[4].Height = 7.15F;
                                lblDateEnd.Text = dtEnd.ToString("dd MMMM yyyy");
                                row += 1;
                                break;
                            }

                        case EFilterType.StartTimeType:
                            {
                                lblTimeStart.Visible = true;
                                lblTimeStartTxt.Visible = true;
                                // 14.29 is 100 divided by 7, rounded. It is the same share the two
                                // 7.15 halves give a date block.
                                tlpFilters.RowStyles[2].Height = 14.29F;
                                lblTimeStart.Text = dtStartTime;
                                row += 1;
                                break;
                            }

                        case EFilterType.EndTimeType:
                            {
                                lblTimeEnd.Visible = true;
                                lblTimeEndTxt.Visible = true;
                                tlpFilters.RowStyles[5].Height = 14.29F;
                                lblTimeEnd.Text = dtEndTime;
                                row += 1;
                                break;
                            }

                        // Both user-type filters share the single user row.
                        case EFilterType.UserObject:
                        case EFilterType.User:
                            {
                                lblUsers.Visible = true;
                                lblUserTxt.Visible = true;
                                tlpFilters.RowStyles[7].Height = 14.29F;
                                row += 1;
                                break;
                            }

                        // Both object-type filters share the single object row.
                        case EFilterType.Objects:
                        case EFilterType.ObjectsFilterByUserObject:
                            {
                                lblObjects.Visible = true;
                                lblObjectTxt.Visible = true;
                                tlpFilters.RowStyles[8].Height = 14.29F;
                                row += 1;
                                break;
                            }

                        case EFilterType.Partners:
                            {
                                lblPartner.Visible = true;
                                lblPartnerTxt.Visible = true;
                                tlpFilters.RowStyles[9].Height = 14.29F;
                                row += 1;
                                break;
                            }

                        // The goods group row is index 6, above the user row, even though its case
                        // comes last. The order of the cases has no effect on layout.
                        case EFilterType.GoodGroup:
                            {
                                lblGoodGroup.Visible = true;
                                lblGoodGroupTxt.Visible = true;
                                tlpFilters.RowStyles[6].Height = 14.29F;
                                row += 1;
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Other fields are already updated by the pickers; only the user checkbox is read at
        /// confirm time.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Because the checkbox is read only here, toggling it and then pressing Cancel leaves
            // isUser unchanged.
            isUser = lblUserTxt.Checked;
            // Setting DialogResult on a modal form closes it, and ShowDialog in the caller returns
            // OK.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// The picked start date pushes the end date forward when needed, so start never ends up
        /// later than end. The comparison includes time of day.
        /// </summary>
        private void lblDateStart_Click(object sender, EventArgs e)
        {
            // Unlike the end-date calendar, this one is given an explicit 800×600 size.
            FCalendar fc = new FCalendar(TeltaRexCalendar.ETypeCalendar.Calendar) {
                Size = new Size(800, 600),
                FormBorderStyle = FormBorderStyle.None,
                TopMost = true,
                StartPosition = FormStartPosition.CenterParent,
                selectedDate = dtStart
            };
            // On a cancelled pick, dtStart, dtEnd and the shortcut buttons all stay as they were.
            if (fc.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The calendar's whole value replaces dtStart, including its time. For example, if end
            // is 09:00 and the new start is 15:00 on the same day, start counts as later, so end
            // becomes 15:00 of that day.
            dtStart = fc.selectedDate;
            lblDateStart.Text = dtStart.ToString("dd MMMM yyyy");
            if (dtEnd < dtStart)
            {
                dtEnd = dtStart;
                lblDateEnd.Text = dtEnd.ToString("dd MMMM yyyy");
            }
            // Clear all six shortcuts first, then re-mark those that match the new dates. Checking
            // a box runs chbDays_CheckedChanged, which replaces the date with a DateTime.Now-based
            // value on the same day.
            chbYesterdayStart.Checked = false;
            chbTomorrowEnd.Checked = false;
            chbTodayEnd.Checked = false;
            chbYesterdayEnd.Checked = false;
            chbTomorrowStart.Checked = false;
            chbTodayStart.Checked = false;
            // The shortcuts are matched by date only, so any time of day on that day counts as a
            // match.
            DateTime today = DateTime.Today;
            DateTime yesterday = today.AddDays(-1);
            DateTime tomorrow = today.AddDays(1);
            // At most one start shortcut can match. A date outside yesterday, today and tomorrow
            // leaves all three unchecked.
            if (dtStart.Date == today)
            {
                chbTodayStart.Checked = true;
            }
            else if (dtStart.Date == yesterday)
            {
                chbYesterdayStart.Checked = true;
            }
            else if (dtStart.Date == tomorrow)
            {
                chbTomorrowStart.Checked = true;
            }
            // The end is matched after the start. A start shortcut can reset only dtStart's time,
            // never dtEnd, so this test sees the end date as picked.
            if (dtEnd.Date == today)
            {
                chbTodayEnd.Checked = true;
            }
            else if (dtEnd.Date == yesterday)
            {
                chbYesterdayEnd.Checked = true;
            }
            else if (dtEnd.Date == tomorrow)
            {
                chbTomorrowEnd.Checked = true;
            }
        }
        /// <summary>
        /// BuildFilters must run first: it shows or collapses the controls before GetData fills
        /// them.
        /// </summary>
        private void FReportFrontFilter_Load(object sender, EventArgs e)
        {
            BuildFilters();
            GetData();
        }
        /// <summary>
        /// Fills the labels from the public fields the caller may have preset.
        /// </summary>
        private void GetData()
        {
            // Users tied to an object cannot change the object filter.
            if (CurrentSettings_v2.ActiveUser.ObjectID != 0)
            {
                // A disabled label raises no Click, so lblObjects_Click cannot run for a user
                // bound to an object.
                lblObjects.Enabled = false;
                // The lock icon replaces the designer image, so the lock is visible to the user.
                lblObjects.Image = GlobalResources.Lock_White16;
            }
            // With a zero ID, the designer text stays in the label.
            if (objectsID != 0)
            {
                lblObjects.Text = TeltaRexData.Objects.FirstOrDefault(x => x.ID == objectsID)?.DisplayName;
            }
            if (usersID != 0)
            {
                lblUsers.Text = TeltaRexData.Users.FirstOrDefault(x => x.ID == usersID)?.DisplayName;
            }
            lblUserTxt.Checked = isUser;
            // goodGroupID is a comma-separated list of IDs, for example "3,7" shows the two group
            // names joined by a comma. An ID with no loaded group gives null, which string.Join
            // writes as empty text.
            if (string.IsNullOrWhiteSpace(goodGroupID) == false)
            {
                List<string> groupsFilter = new List<string>();
                // Split keeps empty entries, so "3,,7" gives three items, and the middle one is
                // empty text.
                string[] goodGroup = goodGroupID.Split(',');
                for (int i = 0; i < goodGroup.Length; i++)
                {
                    string group = goodGroup[i];
                    // Each ID is looked up in the loaded groups one at a time, so the names come
                    // out in the same order as the IDs.
                    groupsFilter.Add(TeltaRexData.GoodsGroups.FirstOrDefault(x => x.ID == ConvertString.ToInt(group))?.Name);
                }
                lblGoodGroup.Text = string.Join(",", groupsFilter);
            }
            else
            {
                lblGoodGroup.Text = "Все";
            }
            // With a zero partnerID, the designer placeholder text is replaced by empty text.
            lblPartner.Text = partnerID != 0 ? TeltaRexData.Partners.FirstOrDefault(x => x.ID == partnerID)?.DisplayName : "";
            // All shortcuts start unchecked from the designer, so only matching ones are set.
            // Checking one also resets that date to the current time of day through
            // chbDays_CheckedChanged.
            var today = DateTime.Today;
            var yesterday = today.AddDays(-1);
            var tomorrow = today.AddDays(1);
            if (dtStart.Date == today)
            {
                chbTodayStart.Checked = true;
            }
            else if (dtStart.Date == yesterday)
            {
                chbYesterdayStart.Checked = true;
            }
            else if (dtStart.Date == tomorrow)
            {
                chbTomorrowStart.Checked = true;
            }
            if (dtEnd.Date == today)
            {
                chbTodayEnd.Checked = true;
            }
            else if (dtEnd.Date == yesterday)
            {
                chbYesterdayEnd.Checked = true;
            }
            else if (dtEnd.Date == tomorrow)
            {
                chbTomorrowEnd.Checked = true;
            }
        }
        /// <summary>
        /// Mirror of the start-date handler: an end date earlier than the start pulls the start
        /// back to it.
        /// </summary>
        private void lblDateEnd_Click(object sender, EventArgs e)
        {
            // No Size is set here, so this calendar keeps its own default size.
            FCalendar fc = new FCalendar(TeltaRexCalendar.ETypeCalendar.Calendar) {
                FormBorderStyle = FormBorderStyle.None,
                TopMost = true,
                StartPosition = FormStartPosition.CenterParent,
                selectedDate = dtEnd
            };
            if (fc.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // For example, if start is 15:00 and the new end is 09:00 on the same day, the end is
            // earlier, so start is pulled back to 09:00.
            dtEnd = fc.selectedDate;
            lblDateEnd.Text = dtEnd.ToString("dd MMMM yyyy");
            if (dtEnd < dtStart)
            {
                dtStart = dtEnd;
                lblDateStart.Text = dtStart.ToString("dd MMMM yyyy");
            }
            // This is the same clear-then-remark order as the start handler. Unchecking makes
            // chbDays_CheckedChanged return early, so these clears change no dates.
            chbYesterdayStart.Checked = false;
            chbTomorrowEnd.Checked = false;
            chbTodayEnd.Checked = false;
            chbYesterdayEnd.Checked = false;
            chbTomorrowStart.Checked = false;
            chbTodayStart.Checked = false;
            DateTime today = DateTime.Today;
            DateTime yesterday = today.AddDays(-1);
            DateTime tomorrow = today.AddDays(1);
            if (dtStart.Date == today)
            {
                chbTodayStart.Checked = true;
            }
            else if (dtStart.Date == yesterday)
            {
                chbYesterdayStart.Checked = true;
            }
            else if (dtStart.Date == tomorrow)
            {
                chbTomorrowStart.Checked = true;
            }
            if (dtEnd.Date == today)
            {
                chbTodayEnd.Checked = true;
            }
            else if (dtEnd.Date == yesterday)
            {
                chbYesterdayEnd.Checked = true;
            }
            else if (dtEnd.Date == tomorrow)
            {
                chbTomorrowEnd.Checked = true;
            }
        }
        /// <summary>
        /// dtStartTime must be "HH:mm": characters 0–1 are the hour and 3–4 the minutes, so "08:30"
        /// gives 8 and 30. Only the time part of the picked value is kept.
        /// </summary>
        private void lblTimeStart_Click(object sender, EventArgs e)
        {
            // The same calendar form is used in its time mode.
            FCalendar fc = new FCalendar(TeltaRexCalendar.ETypeCalendar.Time) {
                FormBorderStyle = FormBorderStyle.None,
                TopMost = true,
                StartPosition = FormStartPosition.CenterParent
            };
            Convert.ToInt32(dtStartTime.Substring(0, 2));
            Convert.ToInt32(dtStartTime.Substring(3, 2));
            // dtStart supplies only the date the picker needs to build a DateTime.
            fc.selectedDate = new DateTime(this.dtStart.Year, this.dtStart.Month, this.dtStart.Day, Convert.ToInt32(dtStartTime.Substring(0, 2)), Convert.ToInt32(dtStartTime.Substring(3, 2)), 0);
            if (fc.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // HH is 24-hour and zero-padded, so 2:05 PM becomes "14:05", keeping the format the
            // parser above expects.
            dtStartTime = string.Format("{0:HH}:{1:mm}", fc.selectedDate, fc.selectedDate);
            lblTimeStart.Text = dtStartTime;
        }
        /// <summary>
        /// Same "HH:mm" rule as the start time. The date part here comes from dtStart and is thrown
        /// away after the pick.
        /// </summary>
        private void lblTimeEnd_Click(object sender, EventArgs e)
        {
            FCalendar fc = new FCalendar(TeltaRexCalendar.ETypeCalendar.Time) {
                FormBorderStyle = FormBorderStyle.None,
                TopMost = true,
                StartPosition = FormStartPosition.CenterParent,
                selectedDate = new DateTime(this.dtStart.Year, this.dtStart.Month, this.dtStart.Day, Convert.ToInt32(dtEndTime.Substring(0, 2)), Convert.ToInt32(dtEndTime.Substring(3, 2)), 0)
            };
            if (fc.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // This uses the same HH:mm formatting as the start time, so a value such as "23:59"
            // round-trips unchanged through the parser.
            dtEndTime = string.Format("{0:HH}:{1:mm}", fc.selectedDate, fc.selectedDate);
            lblTimeEnd.Text = dtEndTime;
        }
        /// <summary>
        /// Picks an object from the Objects dictionary. An OK pick changes both objectsID and the
        /// label, and a cancelled pick keeps the current object.
        /// </summary>
        private void lblObjects_Click(object sender, EventArgs e)
        {
            Object_v3 Object = new Object_v3();
            using (FDictionaryBig fd = new FDictionaryBig(ECodeDataType.Objects))
            {
                if (fd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The explicit cast throws if selectedItem is not an Object_v3.
                Object = (Object_v3)fd.selectedItem;
                lblObjects.Text = Object.DisplayName;
                objectsID = Object.ID;
            }
        }
        /// <summary>
        /// The current ID list is passed in so the dialog can preselect the groups. It returns both
        /// the IDs and the display names.
        /// </summary>
        private void lblGoodGroup_Click(object sender, EventArgs e)
        {
            // The current ID list goes to the dialog, so an empty goodGroupID opens it with
            // nothing preselected.
            FDictionaryGroups fd = new FDictionaryGroups(ECodeDataType.Goods, goodGroupID)
            {
                TopMost = true
            };
            if (fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // GetData later splits this value on commas, so it has to stay in the comma-separated
            // ID form.
            goodGroupID = fd.GroupsID;
            lblGoodGroup.Text = fd.GroupsName;
        }
        /// <summary>
        /// Shared handler for all six shortcut buttons. Each trio acts as a radio group: checking
        /// one clears its siblings. Unchecking returns at once, so the sibling unchecks below do
        /// not cascade. The dates take the current time of day; the time filters live separately in
        /// dtStartTime and dtEndTime.
        /// </summary>
        private void chbDays_CheckedChanged(object sender, EventArgs e)
        {
            // The switch picks its case by Name, not by control reference. A button renamed in the
            // designer no longer matches any case and changes no date.
            string name = ((CheckBox)sender).Name;
            if (!((CheckBox)sender).Checked)
            {
                return;
            }
            switch (name)
            {
                case "chbYesterdayStart":
                    chbTomorrowStart.Checked = false;
                    chbTodayStart.Checked = false;
                    lblDateStart.Text = DateTime.Now.AddDays(-1).ToString("dd MMMM yyyy");
                    // The date keeps the current time of day. For example, a click at 14:20 sets
                    // dtStart to yesterday at 14:20, and dtStartTime is left as it was.
                    dtStart = DateTime.Now.AddDays(-1);
                    break;
                case "chbTodayStart":
                    chbYesterdayStart.Checked = false;
                    chbTomorrowStart.Checked = false;
                    lblDateStart.Text = DateTime.Now.ToString("dd MMMM yyyy");
                    dtStart = DateTime.Now;
                    break;
                case "chbTomorrowStart":
                    chbYesterdayStart.Checked = false;
                    chbTodayStart.Checked = false;
                    lblDateStart.Text = DateTime.Now.AddDays(1).ToString("dd MMMM yyyy");
                    // Tomorrow works the same way: one day is added to the present moment, time of
                    // day included.
                    dtStart = DateTime.Now.AddDays(1);
                    break;
                case "chbYesterdayEnd":
                    chbTomorrowEnd.Checked = false;
                    chbTodayEnd.Checked = false;
                    lblDateEnd.Text = DateTime.Now.AddDays(-1).ToString("dd MMMM yyyy");
                    dtEnd = DateTime.Now.AddDays(-1);
                    break;
                case "chbTodayEnd":
                    chbYesterdayEnd.Checked = false;
                    chbTomorrowEnd.Checked = false;
                    lblDateEnd.Text = DateTime.Now.ToString("dd MMMM yyyy");
                    // The end shortcuts change only dtEnd and its label. dtStart and the start
                    // buttons are left alone.
                    dtEnd = DateTime.Now;
                    break;
                case "chbTomorrowEnd":
                    chbYesterdayEnd.Checked = false;
                    chbTodayEnd.Checked = false;
                    lblDateEnd.Text = DateTime.Now.AddDays(1).ToString("dd MMMM yyyy");
                    dtEnd = DateTime.Now.AddDays(1);
                    break;
            }
        }
        /// <summary>
        /// A partnerID of 0 means no partner, and GetData shows an empty label for it.
        /// </summary>
        private void lblPartner_Click(object sender, EventArgs e)
        {
            Partner_v3 Partner = new Partner_v3();
            // As with the other dictionary pickers, the using block disposes the picker after
            // either outcome.
            using (FDictionaryBig fd = new FDictionaryBig(ECodeDataType.Partners))
            {
                if (fd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The explicit cast throws if selectedItem is not a Partner_v3.
                Partner = (Partner_v3)fd.selectedItem;
                lblPartner.Text = Partner.DisplayName;
                partnerID = Partner.ID;
            }
        }

        /// <summary>
        /// Disposes the designer container when one is present, then the base form, which also
        /// disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 11×4 grid and places each control by column and row. Every filter caption and
        /// value starts hidden, while the shortcut buttons and the user checkbox keep their default
        /// visibility. It wires Click on the value labels, CheckedChanged on the six shortcuts, and
        /// Load on the form. Rows 0–9 are percentages, 4×7.15 + 6×11.9 = 100, and the button row is
        /// a fixed 60 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FReportFrontFilter));
            this.tlpFilters = new TableLayoutPanel();
            this.chbTomorrowEnd = new CheckBox();
            this.chbTodayEnd = new CheckBox();
            this.chbYesterdayEnd = new CheckBox();
            this.chbTomorrowStart = new CheckBox();
            this.chbTodayStart = new CheckBox();
            this.chbYesterdayStart = new CheckBox();
            this.pBottom = new Panel();
            this.btnPrint = new ButtonNotFocus();
            this.btnCancel = new Button();
            this.lblObjects = new Label();
            this.lblObjectTxt = new Label();
            this.lblUsers = new Label();
            this.lblGoodGroup = new Label();
            this.lblTimeEnd = new Label();
            this.lblDateEnd = new Label();
            this.lblTimeStart = new Label();
            this.lblDateStart = new Label();
            this.lblDateStartTxt = new Label();
            this.lblTimeStartTxt = new Label();
            this.lblDateEndTxt = new Label();
            this.lblTimeEndTxt = new Label();
            this.lblGoodGroupTxt = new Label();
            this.lblUserTxt = new CheckBox();
            this.lblPartnerTxt = new Label();
            this.lblPartner = new Label();
            this.tlpFilters.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFilters
            // 
            this.tlpFilters.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tlpFilters.ColumnCount = 4;
            this.tlpFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.tlpFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tlpFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tlpFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tlpFilters.Controls.Add(this.chbTomorrowEnd, 3, 3);
            this.tlpFilters.Controls.Add(this.chbTodayEnd, 2, 3);
            this.tlpFilters.Controls.Add(this.chbYesterdayEnd, 1, 3);
            this.tlpFilters.Controls.Add(this.chbTomorrowStart, 3, 0);
            this.tlpFilters.Controls.Add(this.chbTodayStart, 2, 0);
            this.tlpFilters.Controls.Add(this.chbYesterdayStart, 1, 0);
            this.tlpFilters.Controls.Add(this.pBottom, 0, 10);
            this.tlpFilters.Controls.Add(this.lblObjects, 1, 8);
            this.tlpFilters.Controls.Add(this.lblObjectTxt, 0, 8);
            this.tlpFilters.Controls.Add(this.lblUsers, 1, 7);
            this.tlpFilters.Controls.Add(this.lblGoodGroup, 1, 6);
            this.tlpFilters.Controls.Add(this.lblTimeEnd, 1, 5);
            this.tlpFilters.Controls.Add(this.lblDateEnd, 1, 4);
            this.tlpFilters.Controls.Add(this.lblTimeStart, 1, 2);
            this.tlpFilters.Controls.Add(this.lblDateStart, 1, 1);
            this.tlpFilters.Controls.Add(this.lblDateStartTxt, 0, 0);
            this.tlpFilters.Controls.Add(this.lblTimeStartTxt, 0, 2);
            this.tlpFilters.Controls.Add(this.lblDateEndTxt, 0, 3);
            this.tlpFilters.Controls.Add(this.lblTimeEndTxt, 0, 5);
            this.tlpFilters.Controls.Add(this.lblGoodGroupTxt, 0, 6);
            this.tlpFilters.Controls.Add(this.lblPartnerTxt, 0, 9);
            this.tlpFilters.Controls.Add(this.lblPartner, 1, 9);
            this.tlpFilters.Controls.Add(this.lblUserTxt, 0, 7);
            this.tlpFilters.Dock = DockStyle.Fill;
            this.tlpFilters.Location = new Point(0, 0);
            this.tlpFilters.Name = "tlpFilters";
            this.tlpFilters.RowCount = 11;
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 7.15F));
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 7.15F));
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 11.9F));
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 7.15F));
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 7.15F));
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 11.9F));
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 11.9F));
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 11.9F));
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 11.9F));
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 11.9F));
            this.tlpFilters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlpFilters.Size = new Size(782, 553);
            this.tlpFilters.TabIndex = 0;
            // 
            // chbTomorrowEnd
            // 
            this.chbTomorrowEnd.Appearance = Appearance.Button;
            this.chbTomorrowEnd.AutoSize = true;
            this.chbTomorrowEnd.BackColor = Color.FromArgb(64, 64, 64);
            this.chbTomorrowEnd.Dock = DockStyle.Fill;
            this.chbTomorrowEnd.FlatAppearance.BorderSize = 0;
            this.chbTomorrowEnd.FlatAppearance.CheckedBackColor = Color.YellowGreen;
            this.chbTomorrowEnd.FlatStyle = FlatStyle.Flat;
            this.chbTomorrowEnd.Font = new Font("Century Gothic", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.chbTomorrowEnd.ForeColor = Color.White;
            this.chbTomorrowEnd.Location = new Point(614, 129);
            this.chbTomorrowEnd.Margin = new Padding(0);
            this.chbTomorrowEnd.Name = "chbTomorrowEnd";
            this.chbTomorrowEnd.Size = new Size(167, 34);
            this.chbTomorrowEnd.TabIndex = 25;
            this.chbTomorrowEnd.Text = "Завтра";
            this.chbTomorrowEnd.TextAlign = ContentAlignment.TopCenter;
            this.chbTomorrowEnd.UseVisualStyleBackColor = false;
            this.chbTomorrowEnd.CheckedChanged += new EventHandler(this.chbDays_CheckedChanged);
            // 
            // chbTodayEnd
            // 
            this.chbTodayEnd.Appearance = Appearance.Button;
            this.chbTodayEnd.AutoSize = true;
            this.chbTodayEnd.BackColor = Color.FromArgb(64, 64, 64);
            this.chbTodayEnd.Dock = DockStyle.Fill;
            this.chbTodayEnd.FlatAppearance.BorderSize = 0;
            this.chbTodayEnd.FlatAppearance.CheckedBackColor = Color.YellowGreen;
            this.chbTodayEnd.FlatStyle = FlatStyle.Flat;
            this.chbTodayEnd.Font = new Font("Century Gothic", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.chbTodayEnd.ForeColor = Color.White;
            this.chbTodayEnd.Location = new Point(448, 129);
            this.chbTodayEnd.Margin = new Padding(0);
            this.chbTodayEnd.Name = "chbTodayEnd";
            this.chbTodayEnd.Size = new Size(165, 34);
            this.chbTodayEnd.TabIndex = 24;
            this.chbTodayEnd.Text = "Сегодня";
            this.chbTodayEnd.TextAlign = ContentAlignment.TopCenter;
            this.chbTodayEnd.UseVisualStyleBackColor = false;
            this.chbTodayEnd.CheckedChanged += new EventHandler(this.chbDays_CheckedChanged);
            // 
            // chbYesterdayEnd
            // 
            this.chbYesterdayEnd.Appearance = Appearance.Button;
            this.chbYesterdayEnd.AutoSize = true;
            this.chbYesterdayEnd.BackColor = Color.FromArgb(64, 64, 64);
            this.chbYesterdayEnd.Dock = DockStyle.Fill;
            this.chbYesterdayEnd.FlatAppearance.BorderSize = 0;
            this.chbYesterdayEnd.FlatAppearance.CheckedBackColor = Color.YellowGreen;
            this.chbYesterdayEnd.FlatStyle = FlatStyle.Flat;
            this.chbYesterdayEnd.Font = new Font("Century Gothic", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.chbYesterdayEnd.ForeColor = Color.White;
            this.chbYesterdayEnd.Location = new Point(282, 129);
            this.chbYesterdayEnd.Margin = new Padding(0);
            this.chbYesterdayEnd.Name = "chbYesterdayEnd";
            this.chbYesterdayEnd.Size = new Size(165, 34);
            this.chbYesterdayEnd.TabIndex = 23;
            this.chbYesterdayEnd.Text = "Вчера";
            this.chbYesterdayEnd.TextAlign = ContentAlignment.TopCenter;
            this.chbYesterdayEnd.UseVisualStyleBackColor = false;
            this.chbYesterdayEnd.CheckedChanged += new EventHandler(this.chbDays_CheckedChanged);
            // 
            // chbTomorrowStart
            // 
            this.chbTomorrowStart.Appearance = Appearance.Button;
            this.chbTomorrowStart.AutoSize = true;
            this.chbTomorrowStart.BackColor = Color.FromArgb(64, 64, 64);
            this.chbTomorrowStart.Dock = DockStyle.Fill;
            this.chbTomorrowStart.FlatAppearance.BorderSize = 0;
            this.chbTomorrowStart.FlatAppearance.CheckedBackColor = Color.YellowGreen;
            this.chbTomorrowStart.FlatStyle = FlatStyle.Flat;
            this.chbTomorrowStart.Font = new Font("Century Gothic", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.chbTomorrowStart.ForeColor = Color.White;
            this.chbTomorrowStart.Location = new Point(614, 1);
            this.chbTomorrowStart.Margin = new Padding(0);
            this.chbTomorrowStart.Name = "chbTomorrowStart";
            this.chbTomorrowStart.Size = new Size(167, 34);
            this.chbTomorrowStart.TabIndex = 22;
            this.chbTomorrowStart.Text = "Завтра";
            this.chbTomorrowStart.TextAlign = ContentAlignment.TopCenter;
            this.chbTomorrowStart.UseVisualStyleBackColor = false;
            this.chbTomorrowStart.CheckedChanged += new EventHandler(this.chbDays_CheckedChanged);
            // 
            // chbTodayStart
            // 
            this.chbTodayStart.Appearance = Appearance.Button;
            this.chbTodayStart.AutoSize = true;
            this.chbTodayStart.BackColor = Color.FromArgb(64, 64, 64);
            this.chbTodayStart.Dock = DockStyle.Fill;
            this.chbTodayStart.FlatAppearance.BorderSize = 0;
            this.chbTodayStart.FlatAppearance.CheckedBackColor = Color.YellowGreen;
            this.chbTodayStart.FlatStyle = FlatStyle.Flat;
            this.chbTodayStart.Font = new Font("Century Gothic", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.chbTodayStart.ForeColor = Color.White;
            this.chbTodayStart.Location = new Point(448, 1);
            this.chbTodayStart.Margin = new Padding(0);
            this.chbTodayStart.Name = "chbTodayStart";
            this.chbTodayStart.Size = new Size(165, 34);
            this.chbTodayStart.TabIndex = 21;
            this.chbTodayStart.Text = "Сегодня";
            this.chbTodayStart.TextAlign = ContentAlignment.TopCenter;
            this.chbTodayStart.UseVisualStyleBackColor = false;
            this.chbTodayStart.CheckedChanged += new EventHandler(this.chbDays_CheckedChanged);
            // 
            // chbYesterdayStart
            // 
            this.chbYesterdayStart.Appearance = Appearance.Button;
            this.chbYesterdayStart.AutoSize = true;
            this.chbYesterdayStart.BackColor = Color.FromArgb(64, 64, 64);
            this.chbYesterdayStart.Dock = DockStyle.Fill;
            this.chbYesterdayStart.FlatAppearance.BorderSize = 0;
            this.chbYesterdayStart.FlatAppearance.CheckedBackColor = Color.YellowGreen;
            this.chbYesterdayStart.FlatStyle = FlatStyle.Flat;
            this.chbYesterdayStart.Font = new Font("Century Gothic", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.chbYesterdayStart.ForeColor = Color.White;
            this.chbYesterdayStart.Location = new Point(282, 1);
            this.chbYesterdayStart.Margin = new Padding(0);
            this.chbYesterdayStart.Name = "chbYesterdayStart";
            this.chbYesterdayStart.Size = new Size(165, 34);
            this.chbYesterdayStart.TabIndex = 20;
            this.chbYesterdayStart.Text = "Вчера";
            this.chbYesterdayStart.TextAlign = ContentAlignment.TopCenter;
            this.chbYesterdayStart.UseVisualStyleBackColor = false;
            this.chbYesterdayStart.CheckedChanged += new EventHandler(this.chbDays_CheckedChanged);
            // 
            // pBottom
            // 
            this.pBottom.BackColor = Color.White;
            this.pBottom.BorderStyle = BorderStyle.FixedSingle;
            this.tlpFilters.SetColumnSpan(this.pBottom, 4);
            this.pBottom.Controls.Add(this.btnPrint);
            this.pBottom.Controls.Add(this.btnCancel);
            this.pBottom.Dock = DockStyle.Fill;
            this.pBottom.Location = new Point(1, 489);
            this.pBottom.Margin = new Padding(0);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new Size(780, 63);
            this.pBottom.TabIndex = 18;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = Color.DarkGreen;
            this.btnPrint.Cursor = Cursors.Hand;
            this.btnPrint.Dock = DockStyle.Left;
            this.btnPrint.FlatAppearance.BorderColor = Color.White;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnPrint.ForeColor = Color.White;
            this.btnPrint.Image = Properties.Resources.OK_Black;
            this.btnPrint.ImageAlign = ContentAlignment.TopCenter;
            this.btnPrint.Location = new Point(0, 0);
            this.btnPrint.Margin = new Padding(0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(328, 61);
            this.btnPrint.TabIndex = 30;
            this.btnPrint.Tag = "0";
            this.btnPrint.Text = "Применить";
            this.btnPrint.TextAlign = ContentAlignment.BottomCenter;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Gray;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(450, 0);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(328, 61);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // lblObjects
            // 
            this.lblObjects.BackColor = Color.FromArgb(64, 64, 64);
            this.tlpFilters.SetColumnSpan(this.lblObjects, 3);
            this.lblObjects.Cursor = Cursors.Hand;
            this.lblObjects.Dock = DockStyle.Fill;
            this.lblObjects.Font = new Font("Century Gothic", 22.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblObjects.ForeColor = Color.White;
            this.lblObjects.Image = ((Image)(resources.GetObject("lblObjects.Image")));
            this.lblObjects.ImageAlign = ContentAlignment.MiddleRight;
            this.lblObjects.Location = new Point(282, 373);
            this.lblObjects.Margin = new Padding(0);
            this.lblObjects.Name = "lblObjects";
            this.lblObjects.Size = new Size(499, 57);
            this.lblObjects.TabIndex = 13;
            this.lblObjects.Text = "Служебный объект";
            this.lblObjects.TextAlign = ContentAlignment.MiddleCenter;
            this.lblObjects.Visible = false;
            this.lblObjects.Click += new EventHandler(this.lblObjects_Click);
            // 
            // lblObjectTxt
            // 
            this.lblObjectTxt.BackColor = Color.FromArgb(64, 64, 64);
            this.lblObjectTxt.Dock = DockStyle.Fill;
            this.lblObjectTxt.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblObjectTxt.ForeColor = Color.White;
            this.lblObjectTxt.Location = new Point(1, 373);
            this.lblObjectTxt.Margin = new Padding(0);
            this.lblObjectTxt.Name = "lblObjectTxt";
            this.lblObjectTxt.Size = new Size(280, 57);
            this.lblObjectTxt.TabIndex = 12;
            this.lblObjectTxt.Text = "Объект";
            this.lblObjectTxt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblObjectTxt.Visible = false;
            // 
            // lblUsers
            // 
            this.lblUsers.BackColor = Color.FromArgb(64, 64, 64);
            this.tlpFilters.SetColumnSpan(this.lblUsers, 3);
            this.lblUsers.Cursor = Cursors.Hand;
            this.lblUsers.Dock = DockStyle.Fill;
            this.lblUsers.Font = new Font("Century Gothic", 22.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblUsers.ForeColor = Color.White;
            this.lblUsers.Image = ((Image)(resources.GetObject("lblUsers.Image")));
            this.lblUsers.ImageAlign = ContentAlignment.MiddleRight;
            this.lblUsers.Location = new Point(282, 315);
            this.lblUsers.Margin = new Padding(0);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Size = new Size(499, 57);
            this.lblUsers.TabIndex = 11;
            this.lblUsers.Text = "Супер пользователь";
            this.lblUsers.TextAlign = ContentAlignment.MiddleCenter;
            this.lblUsers.Visible = false;
            this.lblUsers.Click += new EventHandler(this.lblUsers_Click);
            // 
            // lblGoodGroup
            // 
            this.lblGoodGroup.BackColor = Color.FromArgb(64, 64, 64);
            this.tlpFilters.SetColumnSpan(this.lblGoodGroup, 3);
            this.lblGoodGroup.Cursor = Cursors.Hand;
            this.lblGoodGroup.Dock = DockStyle.Fill;
            this.lblGoodGroup.Font = new Font("Century Gothic", 22.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblGoodGroup.ForeColor = Color.White;
            this.lblGoodGroup.Image = Properties.Resources.Goods;
            this.lblGoodGroup.ImageAlign = ContentAlignment.MiddleRight;
            this.lblGoodGroup.Location = new Point(282, 257);
            this.lblGoodGroup.Margin = new Padding(0);
            this.lblGoodGroup.Name = "lblGoodGroup";
            this.lblGoodGroup.Size = new Size(499, 57);
            this.lblGoodGroup.TabIndex = 10;
            this.lblGoodGroup.Tag = "";
            this.lblGoodGroup.Text = "Все";
            this.lblGoodGroup.TextAlign = ContentAlignment.MiddleCenter;
            this.lblGoodGroup.Visible = false;
            this.lblGoodGroup.Click += new EventHandler(this.lblGoodGroup_Click);
            // 
            // lblTimeEnd
            // 
            this.lblTimeEnd.BackColor = Color.FromArgb(64, 64, 64);
            this.tlpFilters.SetColumnSpan(this.lblTimeEnd, 3);
            this.lblTimeEnd.Cursor = Cursors.Hand;
            this.lblTimeEnd.Dock = DockStyle.Fill;
            this.lblTimeEnd.Font = new Font("Century Gothic", 22.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblTimeEnd.ForeColor = Color.White;
            this.lblTimeEnd.Image = ((Image)(resources.GetObject("lblTimeEnd.Image")));
            this.lblTimeEnd.ImageAlign = ContentAlignment.MiddleRight;
            this.lblTimeEnd.Location = new Point(282, 199);
            this.lblTimeEnd.Margin = new Padding(0);
            this.lblTimeEnd.Name = "lblTimeEnd";
            this.lblTimeEnd.Size = new Size(499, 57);
            this.lblTimeEnd.TabIndex = 9;
            this.lblTimeEnd.Text = "23:59";
            this.lblTimeEnd.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTimeEnd.Visible = false;
            this.lblTimeEnd.Click += new EventHandler(this.lblTimeEnd_Click);
            // 
            // lblDateEnd
            // 
            this.lblDateEnd.BackColor = Color.FromArgb(64, 64, 64);
            this.tlpFilters.SetColumnSpan(this.lblDateEnd, 3);
            this.lblDateEnd.Cursor = Cursors.Hand;
            this.lblDateEnd.Dock = DockStyle.Fill;
            this.lblDateEnd.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDateEnd.ForeColor = Color.White;
            this.lblDateEnd.Image = ((Image)(resources.GetObject("lblDateEnd.Image")));
            this.lblDateEnd.ImageAlign = ContentAlignment.MiddleRight;
            this.lblDateEnd.Location = new Point(282, 164);
            this.lblDateEnd.Margin = new Padding(0);
            this.lblDateEnd.Name = "lblDateEnd";
            this.lblDateEnd.Size = new Size(499, 34);
            this.lblDateEnd.TabIndex = 8;
            this.lblDateEnd.Text = "17 февраля 2023";
            this.lblDateEnd.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDateEnd.Visible = false;
            this.lblDateEnd.Click += new EventHandler(this.lblDateEnd_Click);
            // 
            // lblTimeStart
            // 
            this.lblTimeStart.BackColor = Color.FromArgb(64, 64, 64);
            this.tlpFilters.SetColumnSpan(this.lblTimeStart, 3);
            this.lblTimeStart.Cursor = Cursors.Hand;
            this.lblTimeStart.Dock = DockStyle.Fill;
            this.lblTimeStart.Font = new Font("Century Gothic", 22.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblTimeStart.ForeColor = Color.White;
            this.lblTimeStart.Image = ((Image)(resources.GetObject("lblTimeStart.Image")));
            this.lblTimeStart.ImageAlign = ContentAlignment.MiddleRight;
            this.lblTimeStart.Location = new Point(282, 71);
            this.lblTimeStart.Margin = new Padding(0);
            this.lblTimeStart.Name = "lblTimeStart";
            this.lblTimeStart.Size = new Size(499, 57);
            this.lblTimeStart.TabIndex = 7;
            this.lblTimeStart.Text = "00:00";
            this.lblTimeStart.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTimeStart.Visible = false;
            this.lblTimeStart.Click += new EventHandler(this.lblTimeStart_Click);
            // 
            // lblDateStart
            // 
            this.lblDateStart.BackColor = Color.FromArgb(64, 64, 64);
            this.tlpFilters.SetColumnSpan(this.lblDateStart, 3);
            this.lblDateStart.Cursor = Cursors.Hand;
            this.lblDateStart.Dock = DockStyle.Fill;
            this.lblDateStart.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDateStart.ForeColor = Color.White;
            this.lblDateStart.Image = ((Image)(resources.GetObject("lblDateStart.Image")));
            this.lblDateStart.ImageAlign = ContentAlignment.MiddleRight;
            this.lblDateStart.Location = new Point(282, 36);
            this.lblDateStart.Margin = new Padding(0);
            this.lblDateStart.Name = "lblDateStart";
            this.lblDateStart.Size = new Size(499, 34);
            this.lblDateStart.TabIndex = 6;
            this.lblDateStart.Text = "17 февраля 2023";
            this.lblDateStart.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDateStart.Visible = false;
            this.lblDateStart.Click += new EventHandler(this.lblDateStart_Click);
            // 
            // lblDateStartTxt
            // 
            this.lblDateStartTxt.BackColor = Color.FromArgb(64, 64, 64);
            this.lblDateStartTxt.Dock = DockStyle.Fill;
            this.lblDateStartTxt.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDateStartTxt.ForeColor = Color.White;
            this.lblDateStartTxt.Location = new Point(1, 1);
            this.lblDateStartTxt.Margin = new Padding(0);
            this.lblDateStartTxt.Name = "lblDateStartTxt";
            this.tlpFilters.SetRowSpan(this.lblDateStartTxt, 2);
            this.lblDateStartTxt.Size = new Size(280, 69);
            this.lblDateStartTxt.TabIndex = 0;
            this.lblDateStartTxt.Text = "Дата От";
            this.lblDateStartTxt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDateStartTxt.Visible = false;
            // 
            // lblTimeStartTxt
            // 
            this.lblTimeStartTxt.BackColor = Color.FromArgb(64, 64, 64);
            this.lblTimeStartTxt.Dock = DockStyle.Fill;
            this.lblTimeStartTxt.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblTimeStartTxt.ForeColor = Color.White;
            this.lblTimeStartTxt.Location = new Point(1, 71);
            this.lblTimeStartTxt.Margin = new Padding(0);
            this.lblTimeStartTxt.Name = "lblTimeStartTxt";
            this.lblTimeStartTxt.Size = new Size(280, 57);
            this.lblTimeStartTxt.TabIndex = 1;
            this.lblTimeStartTxt.Text = "Время От";
            this.lblTimeStartTxt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTimeStartTxt.Visible = false;
            // 
            // lblDateEndTxt
            // 
            this.lblDateEndTxt.BackColor = Color.FromArgb(64, 64, 64);
            this.lblDateEndTxt.Dock = DockStyle.Fill;
            this.lblDateEndTxt.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDateEndTxt.ForeColor = Color.White;
            this.lblDateEndTxt.Location = new Point(1, 129);
            this.lblDateEndTxt.Margin = new Padding(0);
            this.lblDateEndTxt.Name = "lblDateEndTxt";
            this.tlpFilters.SetRowSpan(this.lblDateEndTxt, 2);
            this.lblDateEndTxt.Size = new Size(280, 69);
            this.lblDateEndTxt.TabIndex = 2;
            this.lblDateEndTxt.Text = "Дата До";
            this.lblDateEndTxt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDateEndTxt.Visible = false;
            // 
            // lblTimeEndTxt
            // 
            this.lblTimeEndTxt.BackColor = Color.FromArgb(64, 64, 64);
            this.lblTimeEndTxt.Dock = DockStyle.Fill;
            this.lblTimeEndTxt.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblTimeEndTxt.ForeColor = Color.White;
            this.lblTimeEndTxt.Location = new Point(1, 199);
            this.lblTimeEndTxt.Margin = new Padding(0);
            this.lblTimeEndTxt.Name = "lblTimeEndTxt";
            this.lblTimeEndTxt.Size = new Size(280, 57);
            this.lblTimeEndTxt.TabIndex = 3;
            this.lblTimeEndTxt.Text = "Время До";
            this.lblTimeEndTxt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTimeEndTxt.Visible = false;
            // 
            // lblGoodGroupTxt
            // 
            this.lblGoodGroupTxt.BackColor = Color.FromArgb(64, 64, 64);
            this.lblGoodGroupTxt.Dock = DockStyle.Fill;
            this.lblGoodGroupTxt.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblGoodGroupTxt.ForeColor = Color.White;
            this.lblGoodGroupTxt.Location = new Point(1, 257);
            this.lblGoodGroupTxt.Margin = new Padding(0);
            this.lblGoodGroupTxt.Name = "lblGoodGroupTxt";
            this.lblGoodGroupTxt.Size = new Size(280, 57);
            this.lblGoodGroupTxt.TabIndex = 4;
            this.lblGoodGroupTxt.Text = "Группа товара";
            this.lblGoodGroupTxt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblGoodGroupTxt.Visible = false;
            // 
            // lblUserTxt
            // 
            this.lblUserTxt.Appearance = Appearance.Button;
            this.lblUserTxt.AutoSize = true;
            this.lblUserTxt.BackColor = Color.FromArgb(64, 64, 64);
            this.lblUserTxt.Dock = DockStyle.Fill;
            this.lblUserTxt.FlatAppearance.BorderSize = 0;
            this.lblUserTxt.FlatAppearance.CheckedBackColor = Color.YellowGreen;
            this.lblUserTxt.FlatStyle = FlatStyle.Flat;
            this.lblUserTxt.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblUserTxt.ForeColor = Color.White;
            this.lblUserTxt.Location = new Point(1, 315);
            this.lblUserTxt.Margin = new Padding(0);
            this.lblUserTxt.Name = "lblUserTxt";
            this.lblUserTxt.Size = new Size(280, 57);
            this.lblUserTxt.TabIndex = 19;
            this.lblUserTxt.Text = "Пользователь";
            this.lblUserTxt.UseVisualStyleBackColor = false;
            // 
            // lblPartnerTxt
            // 
            this.lblPartnerTxt.BackColor = Color.FromArgb(64, 64, 64);
            this.lblPartnerTxt.Dock = DockStyle.Fill;
            this.lblPartnerTxt.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblPartnerTxt.ForeColor = Color.White;
            this.lblPartnerTxt.Location = new Point(1, 431);
            this.lblPartnerTxt.Margin = new Padding(0);
            this.lblPartnerTxt.Name = "lblPartnerTxt";
            this.lblPartnerTxt.Size = new Size(280, 57);
            this.lblPartnerTxt.TabIndex = 26;
            this.lblPartnerTxt.Text = "Партнёр";
            this.lblPartnerTxt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPartnerTxt.Visible = false;
            // 
            // lblPartner
            // 
            this.lblPartner.BackColor = Color.FromArgb(64, 64, 64);
            this.tlpFilters.SetColumnSpan(this.lblPartner, 3);
            this.lblPartner.Cursor = Cursors.Hand;
            this.lblPartner.Dock = DockStyle.Fill;
            this.lblPartner.Font = new Font("Century Gothic", 22.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblPartner.ForeColor = Color.White;
            this.lblPartner.Image = ((Image)(resources.GetObject("lblPartner.Image")));
            this.lblPartner.ImageAlign = ContentAlignment.MiddleRight;
            this.lblPartner.Location = new Point(282, 431);
            this.lblPartner.Margin = new Padding(0);
            this.lblPartner.Name = "lblPartner";
            this.lblPartner.Size = new Size(499, 57);
            this.lblPartner.TabIndex = 27;
            this.lblPartner.Text = "Служебный партнёр";
            this.lblPartner.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPartner.Visible = false;
            this.lblPartner.Click += new EventHandler(this.lblPartner_Click);
            // 
            // FReportFrontFilter
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(782, 553);
            this.Controls.Add(this.tlpFilters);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FReportFrontFilter";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FReportFrontFilter";
            this.TopMost = true;
            this.Load += new EventHandler(this.FReportFrontFilter_Load);
            this.tlpFilters.ResumeLayout(false);
            this.tlpFilters.PerformLayout();
            this.pBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
