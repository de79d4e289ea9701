/*
 * A full-screen, borderless prompt that collects a scanned code through the tbBarcode text box.
 * Clicks on any label, panel or logo run ForFocus_Click, which returns focus to the box and
 * empties it. Pressing Enter stores the entered text in code and sets DialogResult, which ends the
 * dialog when the form is shown with ShowDialog. The close button simply closes the form.
 */
namespace LormeVan.Modules.FrontOffice
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Krypton.Toolkit;

    public partial class FRequiredMarkMessage : Form
    {
        public FRequiredMarkMessage()
        {
            this.InitializeComponent();
            this.tbBarcode.Select();
        }

        /// <summary>
        /// With Header
        /// </summary>
        public FRequiredMarkMessage(string header, string infoLeft, string rightLeft)
        {
            this.InitializeComponent();

            // Overwrites the designer texts and turns the close button from orange to tomato in
            // both its common and default states.
            this.lblHeader.Text = header;
            this.lblInfoLeft.Text = infoLeft;
            this.lblInfoRight.Text = rightLeft;
            this.kbClose.StateCommon.Back.Color1 = Color.Tomato;
            this.kbClose.StateCommon.Back.Color2 = Color.Tomato;
            this.kbClose.OverrideDefault.Back.Color1 = Color.Tomato;
            this.kbClose.OverrideDefault.Back.Color2 = Color.Tomato;
            this.kbClose.Text = "К корзине";
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;

                return cp;
            }
        }

        public string code;

        private void ForFocus_Click(object sender, EventArgs e)
        {
            this.tbBarcode.Select();
            // Clearing drops any partial input, so the next scan starts from an empty box.
            this.tbBarcode.Clear();
        }

        private void kbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Enter are left to the text box, which keeps collecting characters.
            if(e.KeyCode != Keys.Return)
                return;

            // The trimmed text is only used to test for emptiness: "   " gives Cancel, while " 123
            // " is stored as " 123 " and gives OK.
            this.code = this.tbBarcode.Text.Trim();
            if(String.IsNullOrEmpty(this.code))
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            this.code = this.tbBarcode.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
