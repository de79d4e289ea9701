/*
 * Runs a filter form for a service log report and fills its grid with the results. The constructor
 * builds the status menu, binds the machine-name and source lists, sets both dates to now and then
 * restores the last saved filter values. Most control handlers copy the user's choice straight
 * into the shared Filters members, and the status string is written only when its menu closes. The
 * prepare button saves the current values, then asks SreviceReportQueryManager.GetLog for rows and
 * binds them to the grid. GetLog receives only the two date check flags, so every other criterion
 * must already be in Filters before it runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.UI;

namespace IxvaTo
{
    public partial class FServiceReportFilter : LormeVan.UI.Components.ThemeForm
    {
        public FServiceReportFilter()
        {
            InitializeComponent();
            // The status menu items must exist before Deserializing runs, because restoring a
            // saved status checks those items by their Tag.
            AddKcmiStatus();

            // Binding kcbMachineName does not touch Filters.MachineName, because
            // SelectionChangeCommitted fires only on a user's choice.
            kcbMachineName.DataSource = SreviceReportQueryManager.GetMachineName();
            kcbSource.DataSource      = SreviceReportQueryManager.GetSource();

            // These values are only defaults; Deserializing runs next and overwrites them with any
            // saved dates.
            dtpDateStart.Value = DateTime.Now;
            dtpDateEnd.Value   = DateTime.Now;

            Deserializing();

            // With auto-generation off, the grid shows only the six designer columns, each matched
            // to a row property by its DataPropertyName.
            kdgvReport.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Adds one checkable item per ELogStatus value. Its Tag holds the enum's integer, and
        /// AutoClose is off so several statuses can be ticked before the menu closes.
        /// </summary>
        private void AddKcmiStatus()
        {
            foreach (ELogStatus item in Enum.GetValues(typeof(ELogStatus)))
            {
                var iconInfo = new SHSTOCKICONINFO();
                // The shell call requires cbSize to hold the struct's size before it is made.
                iconInfo.cbSize = (uint)Marshal.SizeOf(typeof(SHSTOCKICONINFO));

                // The shell32 stock icons exist only on Windows; elsewhere the items stay without icons.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                switch (item)
                {
                    case ELogStatus.Special:
                        // A failing HRESULT is thrown here and escapes the constructor. Statuses
                        // not listed in this switch keep a zero hIcon, so their item gets no
                        // image.
                        Marshal.ThrowExceptionForHR(SHGetStockIconInfo(SHSTOCKICONID.SIID_INTERNET, SHGSI.SHGSI_ICON, ref iconInfo));
                        break;
                    case ELogStatus.Information:
                        Marshal.ThrowExceptionForHR(SHGetStockIconInfo(SHSTOCKICONID.SIID_INFO, SHGSI.SHGSI_ICON, ref iconInfo));
                        break;
                    case ELogStatus.Critical:
                        Marshal.ThrowExceptionForHR(SHGetStockIconInfo(SHSTOCKICONID.SIID_ERROR, SHGSI.SHGSI_ICON, ref iconInfo));
                        break;
                    case ELogStatus.Warning:
                        Marshal.ThrowExceptionForHR(SHGetStockIconInfo(SHSTOCKICONID.SIID_WARNING, SHGSI.SHGSI_ICON, ref iconInfo));
                        break;
                }

                var kDropMenuItems = new KryptonContextMenuItem
                {
                    AutoClose      = false,
                    CheckOnClick   = true,
                    Text           = item.ToString(),
                    Tag            = (int)item,
                    Image          = iconInfo.hIcon == IntPtr.Zero ? null : Icon.FromHandle(iconInfo.hIcon).ToBitmap(),
                    ShowShortcutKeys = false,
                    SplitSubMenu     = true
                };

                kDropMenuItems.StateDisabled.ItemShortcutText.LongText.TextH = PaletteRelativeAlign.Near;
                kDropMenuItems.StateNormal.ItemShortcutText.LongText.TextV   = PaletteRelativeAlign.Far;
                kDropMenuItems.StateNormal.ItemShortcutText.LongText.Trim    = PaletteTextTrim.Inherit;
                // The handler is attached after the initializer, so it fires only on later Checked
                // changes, including those made by Deserializing.
                kDropMenuItems.CheckStateChanged += Kcmi_CheckStateChanged;

                kcmMenuStatus.Items.Add(kDropMenuItems);
            }
        }

        private void Kcmi_CheckStateChanged(object sender, EventArgs e)
        {
            // Keeps the button caption as the checked names, each followed by a space. Checking
            // Warning and then Critical gives "Warning Critical "; unchecking Warning leaves
            // "Critical ".
            var item = (KryptonContextMenuItem)sender;

            if (item.Checked)
                kcbStatus.Text += item.Text + " ";
            else
                kcbStatus.Text = kcbStatus.Text.Replace(item.Text + " ", "");
        }

        /// <summary>
        /// Serialize.
        /// </summary>
        private void Serializing()
        {
            try
            {
                // ktbMessage has no change handler, so Filters.Message is refreshed only here and
                // in Deserializing.
                Filters.Message = ktbMessage.Text;

                var SD = new SerializationData
                {
                    FormServiceReport = new FormServiceReport()
                };

                // Each entry is keyed by its control's Name, which Deserializing matches against.
                // Dates are written with the current culture's ToString, and the status comes from
                // Filters.Status rather than from the button caption.
                SD.FormServiceReport.ListValues = new List<ListValue>()
                {
                    new ListValue() { Name = dtpDateStart.Name, Value   = dtpDateStart.Value.ToString(), IsVisible = dtpDateStart.Checked},
                    new ListValue() { Name = dtpDateEnd.Name, Value     = dtpDateEnd.Value.ToString(), IsVisible = dtpDateEnd.Checked},
                    new ListValue() { Name = kcbMachineName.Name, Value = kcbMachineName.Text },
                    new ListValue() { Name = kcbSource.Name, Value      = kcbSource.Text },
                    new ListValue() { Name = kcbStatus.Name, Value      = Filters.Status},
                    new ListValue() { Name = ktbMessage.Name, Value     = ktbMessage.Text},
                    new ListValue() { Name = ktbUserName.Name, Value    = ktbUserName.Text, ValueAdv = Filters.usersID }
                };

                // The form's Name is the storage key, so every instance of this form shares one
                // saved state.
                Serializing_v2.Save(this.Name, SD, false);
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the report can still run without saved state.
                AppLogs.MessageLog(ex, $"Ошибка сериализация формы прeдпросмотра отчета.", ELogStatus.Information, false, true);
            }
        }

        /// <summary>
        /// Десериализация
        /// </summary>
        private void Deserializing()
        {
            try
            {
                // When nothing is saved, the controls keep the constructor's defaults.
                if (!Serializing_v2.Load(this.Name, out SerializationData SD))
                    return;

                foreach (ListValue d in SD.FormServiceReport.ListValues)
                {
                    // Entries are matched by control name among tlpMain's own controls; an entry
                    // whose name is not found is ignored.
                    if (tlpMain.Controls[d.Name] != null)
                    {
                        switch (d.Name)
                        {
                            case "ktbUserName":
                                ktbUserName.Text       = d.Value;
                                Filters.usersID = d.ValueAdv;
                                break;
                            case "ktbMessage":
                                ktbMessage.Text     = d.Value;
                                Filters.Message     = d.Value;
                                break;
                            case "dtpDateStart":
                                // Convert.ToDateTime parses with the current culture, the same one
                                // ToString used when saving.
                                dtpDateStart.Value   = Convert.ToDateTime(d.Value);
                                dtpDateStart.Checked = d.IsVisible;
                                break;
                            case "dtpDateEnd":
                                dtpDateEnd.Value     = Convert.ToDateTime(d.Value);
                                dtpDateEnd.Checked   = d.IsVisible;
                                break;
                            case "kcbMachineName":
                                kcbMachineName.Text = d.Value.ToString();
                                Filters.MachineName = d.Value;
                                break;
                            case "kcbSource":
                                kcbSource.Text    = d.Value;
                                Filters.Source    = d.Value;
                                break;
                            case "kcbStatus":
                                // continue moves to the next saved entry, leaving the status items
                                // as they were.
                                if (d.Value == null)
                                    continue;

                                // Every item is unchecked first. Each uncheck and each later check
                                // runs Kcmi_CheckStateChanged, so the caption is rebuilt to match.
                                foreach (KryptonContextMenuItem item in kcmMenuStatus.Items)
                                    item.Checked = false;

                                // A saved "1,3" checks the items whose Tag is 1 and 3. A
                                // non-numeric part throws, and the catch below then skips all
                                // remaining entries.
                                foreach (string z in d.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                    foreach (KryptonContextMenuItem item in kcmMenuStatus.Items)
                                        if ((int)item.Tag == Convert.ToInt32(z))
                                            item.Checked = true;

                                Filters.Status = d.Value;
                                break;
                            default:
                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Ошибка десериализация формы прeдпросмотра отчета.", ELogStatus.Information, false, true);
            }
        }

        private void bsaSelectUser_Click(object sender, EventArgs e)
        {
            // On OK, the chosen IDs and their display names are each joined with commas into
            // Filters.usersID and the read-only text box. Cancel leaves both unchanged.
            LormeVan.BusinesLogic.User_v3.GetUsers();
            using (FDictionary fs = new FDictionary("", "", false)) {

                fs.TypeData   = (int)ECodeDataType.Users;
                fs.TypeChange = (int)TypesChanges.multiply;

                if (fs.ShowDialog(this) == DialogResult.OK)
                {
                    Filters.usersID = string.Join(",", fs.selectedItems.Select(o => o.ID));
                    ktbUserName.Text = string.Join(",", fs.selectedItems.Select(o => o.DisplayName));
                }
            }
        }

        private void bsaUserClear_Click(object sender, EventArgs e)
        {
            // Clears the ID list as well, so the query no longer filters by user.
            ktbUserName.Clear();
            Filters.usersID = string.Empty;
        }

        private void kcmStatus_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The array is sized to the number of checked items and filled with their Tags in menu
            // order. With none checked, Filters.Status becomes an empty string.
            var itemstate = new string[kcmMenuStatus.Items.Count(x => ((KryptonContextMenuItem)x).Checked)];
            int i = 0;

            foreach (KryptonContextMenuItem item in kcmMenuStatus.Items)
            {
                if (item.Checked)
                {
                    itemstate[i] = item.Tag.ToString();
                    i++;
                }
            }
            Filters.Status = string.Join(",", itemstate);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Saving first also copies the message text into Filters, which GetLog depends on, so
            // this call must stay before the query.
            Serializing();

            var MBL = SreviceReportQueryManager.GetLog(dtpDateStart.Checked, dtpDateEnd.Checked);
            kdgvReport.DataSource = MBL;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Deserializing();
        }

        private void dtpDateStart_ValueChanged(object sender, EventArgs e)
        {
            // Filters.DateStart follows the picker even when it is unchecked; whether the date is
            // used depends on the Checked flag passed to GetLog.
            Filters.DateStart = dtpDateStart.Value;
        }

        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            Filters.DateEnd = dtpDateEnd.Value;
        }

        private void kcbMachineName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This handler does not run when Deserializing sets the text, which is why
            // Deserializing also writes Filters.MachineName itself.
            Filters.MachineName = kcbMachineName.Text;
        }

        private void kcbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            Filters.Source = kcbSource.Text;
        }
    }
}
