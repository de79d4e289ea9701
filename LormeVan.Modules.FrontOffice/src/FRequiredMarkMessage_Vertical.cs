/*
 * Shows a maximized prompt asking for a mark scan, read through the barcode text box. Pressing
 * Enter there stores the text in the public code field and sets DialogResult to OK, or to Cancel
 * when it is blank. Clicks on labels, panels and the logo put focus back in that box and clear it,
 * so each scan starts empty.
 */
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice {
    public partial class FRequiredMarkMessage_Vertical : Form {
        /// <summary>
        /// Set only when Enter is pressed, so callers read it after the dialog returns.
        /// </summary>
        public string code;

        public FRequiredMarkMessage_Vertical() {
            InitializeComponent();
            this.tbBarcode.Select();
        }

        /// <summary>
        /// The third argument fills the lower label. This overload also recolors the close button
        /// and changes its text.
        /// </summary>
        public FRequiredMarkMessage_Vertical(string header, string infoLeft, string rightLeft) {
            InitializeComponent();
            this.lblHeader.Text = header;
            this.lblInfoLeft.Text = infoLeft;
            this.lblInfoRight.Text = rightLeft;

			#region Выделение кнопок
			this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Tomato;
			this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Tomato;
			this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Tomato;
			this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Tomato;
			this.kbClose.Text = "К корзине";
			#endregion
		}

        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // Adds an extended window style flag to the creation parameters before the window
                // handle is created.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void ForFocus_Click(object sender, System.EventArgs e) {
            this.tbBarcode.Select();
            this.tbBarcode.Clear();
        }

        private void kbClose_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void tbBarcode_KeyDown(object sender, KeyEventArgs e) {

            if (e.KeyCode != Keys.Enter)
                return;

            this.code = this.tbBarcode.Text.Trim();

            // Input that is only whitespace, such as "  ", trims to empty and gives Cancel. When
            // the form is shown modally, setting DialogResult closes it.
            if (string.IsNullOrEmpty(this.code)) {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            this.code = this.tbBarcode.Text;

            this.DialogResult = DialogResult.OK;
        }
    }
}
