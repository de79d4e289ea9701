/*
 * Shows a modal WinForms dialog that lists certificates and returns the one the user picks.
 * SelectFromCollection builds the form and adds one row per certificate, showing its subject name,
 * issuer name and expiry date, with the certificate itself kept in the row's Tag. It reads that
 * Tag back only when the dialog closes with OK.
 */
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace ZalleDor.UI
{
    /// <summary>
    /// Certificate choice in a plain WinForms dialog, in place of X509Certificate2UI, which is not
    /// available outside Windows.
    /// </summary>
    internal static class EpdCertificatePicker
    {
        /// <summary>
        /// Returns the chosen certificate as a one-item collection, or an empty collection when the
        /// list is empty or the dialog is cancelled.
        /// </summary>
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, IWin32Window owner)
        {
            // The same empty collection is returned for null or empty input, for a cancelled
            // dialog and for OK with no row selected, so callers check Count or take the first
            // element.
            var selected = new X509Certificate2Collection();
            if (certificates == null || certificates.Count == 0)
                return selected;

            using (var frm = new Form
            {
                Text = title,
                StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MinimizeBox = false,
                MaximizeBox = false,
                ClientSize = new Size(640, 320)
            })
            {
                var header = new Label { Text = message, Dock = DockStyle.Top, Height = 32, Padding = new Padding(8, 8, 8, 0) };
                // MultiSelect is off, so at most one row can be selected and the result never
                // holds more than one certificate.
                var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
                list.Columns.Add("Кому выдан", 250);
                list.Columns.Add("Кем выдан", 230);
                list.Columns.Add("Действителен до", 120);
                foreach (var cert in certificates)
                {
                    // Passing true to GetNameInfo reads the issuer's simple name rather than the
                    // subject's.
                    list.Items.Add(new ListViewItem(new[]
                    {
                        cert.GetNameInfo(X509NameType.SimpleName, false),
                        cert.GetNameInfo(X509NameType.SimpleName, true),
                        cert.NotAfter.ToString("dd.MM.yyyy")
                    }) { Tag = cert });
                }
                // The first certificate is preselected so that OK or Enter always returns one.
                list.Items[0].Selected = true;

                var panel = new Panel { Dock = DockStyle.Bottom, Height = 48, Padding = new Padding(8) };
                var ok = new Button { Text = "Выбрать", DialogResult = DialogResult.OK, Width = 100, Dock = DockStyle.Right };
                var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Width = 100, Dock = DockStyle.Right };
                panel.Controls.Add(ok);
                panel.Controls.Add(cancel);

                // Docked controls are laid out starting from the last one added, so the panel and
                // header take the bottom and top edges before the Fill list gets the remaining
                // space.
                frm.Controls.Add(list);
                frm.Controls.Add(header);
                frm.Controls.Add(panel);
                // Enter and Escape trigger these buttons, whose DialogResult values close the
                // form.
                frm.AcceptButton = ok;
                frm.CancelButton = cancel;

                if (frm.ShowDialog(owner) == DialogResult.OK && list.SelectedItems.Count > 0)
                    selected.Add((X509Certificate2)list.SelectedItems[0].Tag);
            }

            return selected;
        }
    }
}
