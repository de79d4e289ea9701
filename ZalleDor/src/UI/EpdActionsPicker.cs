/*
 * Lets the user pick one action from a list, showing a modal dialog only when there is a real
 * choice. A null or empty list yields null, and a single action comes back without any UI.
 * Otherwise the chosen item is returned on OK, and null on cancel or close.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalleDor.Models;

namespace ZalleDor.UI
{
    internal static class EpdActionsPicker
    {
        public static EtrnActionItem Pick(IWin32Window owner, IList<EtrnActionItem> actions)
        {
            if (actions == null || actions.Count == 0)
                return null;
            if (actions.Count == 1)
                return actions[0];

            using (var frm = new Form
            {
                Text = "Доступные действия",
                StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MinimizeBox = false,
                MaximizeBox = false,
                ClientSize = new Size(480, 320)
            })
            {
                var list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Label" };
                foreach (var action in actions)
                    list.Items.Add(action);
                // Preselecting the first entry means that OK or Enter right away returns
                // actions[0].
                list.SelectedIndex = 0;

                var panel = new Panel { Dock = DockStyle.Bottom, Height = 48, Padding = new Padding(8) };
                var ok = new Button { Text = "Открыть", DialogResult = DialogResult.OK, Width = 100, Dock = DockStyle.Right };
                var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Width = 100, Dock = DockStyle.Right };
                panel.Controls.Add(ok);
                panel.Controls.Add(cancel);

                frm.Controls.Add(list);
                // The Fill list is added before the Bottom panel, and WinForms docks later-added
                // controls first, so the panel takes its strip and the list fills the rest.
                frm.Controls.Add(panel);
                frm.AcceptButton = ok;
                frm.CancelButton = cancel;

                // The type pattern is false when nothing is selected, so that case also falls
                // through to null.
                if (frm.ShowDialog(owner) == DialogResult.OK && list.SelectedItem is EtrnActionItem item)
                    return item;
            }

            return null;
        }
    }
}
