// Stand-in for Ookii.Dialogs.WinForms.VistaFolderBrowserDialog (Ookii.Dialogs): the WinForms FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace Ookii.Dialogs.WinForms
{
    /// <summary>Folder picker over <see cref="FolderBrowserDialog"/>.</summary>
    public class VistaFolderBrowserDialog : CommonDialog
    {
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        public Environment.SpecialFolder RootFolder
        {
            get { return dialog.RootFolder; }
            set { dialog.RootFolder = value; }
        }

        public string SelectedPath
        {
            get { return dialog.SelectedPath; }
            set { dialog.SelectedPath = value; }
        }

        public override void Reset()
        {
            dialog.Reset();
        }

        /// <summary>
        /// Always opens the WinForms tree-view folder browser, whereas Ookii shows the Vista-style
        /// folder picker where the system supports it.
        /// </summary>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            return dialog.ShowDialog(hwndOwner == IntPtr.Zero ? null : new Owner(hwndOwner)) == DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                dialog.Dispose();
            base.Dispose(disposing);
        }

        private class Owner : IWin32Window
        {
            public Owner(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }
    }
}
