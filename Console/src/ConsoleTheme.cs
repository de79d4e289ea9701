/*
 * Handles the light, dark or follow-Windows colour preference and paints controls to match. The
 * preference is read from and written to a small file in the machine-wide application data folder,
 * and failures there are ignored. Whether dark is in effect is worked out on every read: from the
 * stored mode, or from the Windows apps theme in the registry when the mode is System.
 * LoadPreference must run before the first theme check, or the default System mode applies. The
 * Apply methods take an explicit dark flag, usually IsDarkEffective, and set colours on a
 * connection panel tree, a Krypton tree view or a data grid.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace Console
{
    public static class ConsoleTheme
    {
        /// <summary>
        /// CommonApplicationData is shared by all users of the machine, so one preference applies
        /// to everyone. If writing there is not permitted, SavePreference fails silently.
        /// </summary>
        private static readonly string SettingsDirectory = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "TeltaRex",
            "LormeVan",
            "Console");

        private static readonly string SettingsFile = Path.Combine(SettingsDirectory, "ui.theme");

        /// <summary>
        /// Stays System until LoadPreference reads a valid value or SavePreference is called.
        /// </summary>
        public static ConsoleThemeMode Preference { get; private set; } = ConsoleThemeMode.System;

        /// <summary>
        /// Not cached, so in System mode a change to the Windows theme shows on the next read
        /// without reloading anything.
        /// </summary>
        public static bool IsDarkEffective => ResolveIsDark(Preference);

        public static void LoadPreference()
        {
            try
            {
                if (!File.Exists(SettingsFile))
                    return;
                string raw = File.ReadAllText(SettingsFile).Trim();
                // Accepts an enum name regardless of case, such as "dark", or a number like the
                // one SavePreference writes. A missing file, unreadable text or an exception
                // leaves Preference as it was.
                if (Enum.TryParse(raw, true, out ConsoleThemeMode m))
                    Preference = m;
                else if (int.TryParse(raw, out int i) && Enum.IsDefined(typeof(ConsoleThemeMode), i))
                    Preference = (ConsoleThemeMode)i;
            }
            catch
            {
            }
        }

        public static void SavePreference(ConsoleThemeMode mode)
        {
            // Set before the write, so a failed write still changes the current session, and the
            // next start reads the old file.
            Preference = mode;
            try
            {
                Directory.CreateDirectory(SettingsDirectory);
                // Stores the enum's numeric value rather than its name.
                File.WriteAllText(SettingsFile, ((int)mode).ToString());
            }
            catch
            {
            }
        }

        /// <summary>Windows 10/11: темный фон приложений (реестр HKCU).</summary>
        public static bool IsWindowsAppsDark()
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                    @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize"))
                {
                    // Windows writes this value as a DWORD, where 0 means apps use the dark theme.
                    // A missing key or value falls through to false.
                    object v = key?.GetValue("AppsUseLightTheme");
                    if (v is int i)
                        return i == 0;
                    if (v is byte b)
                        return b == 0;
                }
            }
            catch
            {
            }

            // Any failure or unexpected value type is treated as light.
            return false;
        }

        public static PaletteMode GetKryptonPalette(bool dark)
        {
            return dark ? PaletteMode.Office2010DarkGray : PaletteMode.Office2010Blue;
        }

        private static bool ResolveIsDark(ConsoleThemeMode mode)
        {
            if (mode == ConsoleThemeMode.Light)
                return false;
            if (mode == ConsoleThemeMode.Dark)
                return true;
            return IsWindowsAppsDark();
        }

        public static void ApplyConnectionPanel(Control root, bool dark)
        {
            if (root == null)
                return;
            Color panelBack = dark ? Color.FromArgb(30, 30, 30) : SystemColors.Control;
            Color labelFore = dark ? Color.Gainsboro : SystemColors.ControlText;
            Color inputBack = dark ? Color.FromArgb(45, 45, 48) : SystemColors.Window;
            Color inputFore = dark ? Color.Gainsboro : SystemColors.WindowText;
            ApplyConnectionControl(root, dark, panelBack, labelFore, inputBack, inputFore);
        }

        /// <summary>
        /// Recolours the control and then every descendant, depending on the first type test it
        /// matches. Types not listed, such as GroupBox, keep their colours but their children are
        /// still visited. UseVisualStyleBackColor is turned off on check boxes and buttons so the
        /// BackColor set here is actually drawn.
        /// </summary>
        private static void ApplyConnectionControl(Control control, bool dark, Color panelBack, Color labelFore,
            Color inputBack, Color inputFore)
        {
            if (control is Label lb)
            {
                lb.ForeColor = labelFore;
                lb.BackColor = panelBack;
            }
            else if (control is TextBox tb)
            {
                tb.BackColor = inputBack;
                tb.ForeColor = inputFore;
                tb.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (control is ComboBox cb)
            {
                cb.BackColor = inputBack;
                cb.ForeColor = inputFore;
                cb.FlatStyle = FlatStyle.Flat;
            }
            else if (control is CheckBox ch)
            {
                ch.ForeColor = labelFore;
                ch.BackColor = panelBack;
                ch.UseVisualStyleBackColor = false;
            }
            else if (control is Button bt)
            {
                bt.UseVisualStyleBackColor = false;
                // Only the buttons named bSave and btnSettApp get accent colours. Other buttons
                // keep their current background but still get white text.
                if (bt.Name == "bSave")
                    bt.BackColor = dark ? Color.FromArgb(180, 110, 35) : Color.DarkOrange;
                else if (bt.Name == "btnSettApp")
                    bt.BackColor = dark ? Color.FromArgb(55, 130, 75) : Color.LimeGreen;
                bt.ForeColor = Color.White;
            }
            else if (control is TableLayoutPanel || control is Panel)
                control.BackColor = panelBack;
            foreach (Control child in control.Controls)
                ApplyConnectionControl(child, dark, panelBack, labelFore, inputBack, inputFore);
        }

        public static void ApplyTreeView(KryptonTreeView tree, bool dark)
        {
            if (tree == null)
                return;
            if (dark)
            {
                tree.BackColor = Color.FromArgb(30, 30, 30);
                tree.ForeColor = Color.Gainsboro;
                // Sets the Krypton StateCommon colours as well as the plain WinForms ones, so the
                // palette-drawn background and node text change too.
                tree.StateCommon.Back.Color1 = Color.FromArgb(30, 30, 30);
                tree.StateCommon.Node.Content.ShortText.Color1 = Color.Gainsboro;
                tree.StateCommon.Node.Content.LongText.Color1 = Color.Gainsboro;
            }
            else
            {
                tree.BackColor = SystemColors.Window;
                tree.ForeColor = SystemColors.WindowText;
                tree.StateCommon.Back.Color1 = SystemColors.Window;
                tree.StateCommon.Node.Content.ShortText.Color1 = SystemColors.WindowText;
                tree.StateCommon.Node.Content.LongText.Color1 = SystemColors.WindowText;
            }
        }

        public static void ApplyDataGridView(DataGridView dgv, bool dark)
        {
            if (dgv == null)
                return;
            // Without this, the grid draws column headers with visual styles and ignores
            // ColumnHeadersDefaultCellStyle colours.
            dgv.EnableHeadersVisualStyles = false;
            if (dark)
            {
                dgv.BackgroundColor = Color.FromArgb(30, 30, 30);
                dgv.GridColor = Color.FromArgb(63, 63, 70);
                dgv.DefaultCellStyle.BackColor = Color.FromArgb(30, 30, 30);
                dgv.DefaultCellStyle.ForeColor = Color.Gainsboro;
                dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(51, 153, 255);
                dgv.DefaultCellStyle.SelectionForeColor = Color.White;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(45, 45, 48);
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gainsboro;
                dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(45, 45, 48);
                dgv.AlternatingRowsDefaultCellStyle.ForeColor = Color.Gainsboro;
            }
            else
            {
                dgv.BackgroundColor = SystemColors.Window;
                dgv.GridColor = SystemColors.ControlDark;
                dgv.DefaultCellStyle.BackColor = Color.White;
                dgv.DefaultCellStyle.ForeColor = SystemColors.WindowText;
                dgv.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                dgv.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                // In light mode every second row gets a Wheat background.
                dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.Wheat;
                dgv.AlternatingRowsDefaultCellStyle.ForeColor = SystemColors.WindowText;
            }
        }
    }
}
